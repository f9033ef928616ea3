/*
 * Extension overloads that let callers pick an attribute and a behavior by lambda instead of a
 * string, then send the name strings to the provider's GetBehaviorValue.
 */
using System;
using System.Linq.Expressions;
using Meldemex.Core.Reflection;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaPropertyAttributes
{
    public static class MetaPropertyAttributeBehaviorProviderExtensions
    {
        public static T GetBehaviorValue<T>(this IMetaPropertyAttributeBehaviorProvider provider, string attributeName, string behaviorName)
        {
            // This is a plain cast from object, so a boxed value type must match T exactly, and
            // null fails when T is a non-nullable value type.
            return (T) provider.GetBehaviorValue(attributeName, behaviorName);
        }
        
        public static T GetBehaviorValue<T>(this IMetaPropertyAttributeBehaviorProvider provider, Expression<Func<MetaPropertiesItem, object>> attributeExpr, Expression<Func<MetaPropertyAttributesItem, T>> behaviorExpr)
        {
            // The attribute lambda works on MetaPropertiesItem and the behavior lambda on
            // MetaPropertyAttributesItem, and the string from Member.Of on each is used as the
            // name.
            return (T)provider.GetBehaviorValue(Member.Of(attributeExpr).ToString(), Member.Of(behaviorExpr).ToString());
        }

        public static T GetBehaviorValue<T>(this IMetaPropertyAttributeBehaviorProvider provider, string attributeName, Expression<Func<MetaPropertyAttributesItem, T>> behaviorExpr)
        {
            return (T)provider.GetBehaviorValue(attributeName, Member.Of(behaviorExpr).ToString());
        }

        public static bool IsBehaviorValueTrue(this IMetaPropertyAttributeBehaviorProvider provider, string attributeName, string behaviorName)
        {
            // Casting to bool? lets a missing (null) value give false instead of throwing; a
            // non-bool value still throws InvalidCastException.
            return ((bool?)provider.GetBehaviorValue(attributeName, behaviorName)).GetValueOrDefault();
        }
        
        public static bool IsBehaviorValueTrue(this IMetaPropertyAttributeBehaviorProvider provider, Expression<Func<MetaPropertiesItem, object>> attributeExpr, Expression<Func<MetaPropertyAttributesItem, bool>> behaviorExpr)
        {
            // Separate bool and bool? overloads let both kinds of behavior property be named by
            // lambda, and both take the same string path.
            return IsBehaviorValueTrue(provider, Member.Of(attributeExpr).ToString(), Member.Of(behaviorExpr).ToString());
        }

        public static bool IsBehaviorValueTrue(this IMetaPropertyAttributeBehaviorProvider provider, Expression<Func<MetaPropertiesItem, object>> attributeExpr, Expression<Func<MetaPropertyAttributesItem, bool?>> behaviorExpr)
        {
            return IsBehaviorValueTrue(provider, Member.Of(attributeExpr).ToString(), Member.Of(behaviorExpr).ToString());
        }

        public static bool IsBehaviorValueTrue(this IMetaPropertyAttributeBehaviorProvider provider, string attributeName, Expression<Func<MetaPropertyAttributesItem, bool>> behaviorExpr)
        {
            return IsBehaviorValueTrue(provider, attributeName, Member.Of(behaviorExpr).ToString());
        }
        
        public static bool IsBehaviorValueTrue(this IMetaPropertyAttributeBehaviorProvider provider, string attributeName, Expression<Func<MetaPropertyAttributesItem, bool?>> behaviorExpr)
        {
            return IsBehaviorValueTrue(provider, attributeName, Member.Of(behaviorExpr).ToString());
        }
    }
}
