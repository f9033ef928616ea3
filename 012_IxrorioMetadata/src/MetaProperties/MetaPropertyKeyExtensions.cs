/*
 * Converts meta property keys to and from other forms: sibling keys under the same parent,
 * strings, and tokens that carry parent and property names. It also forwards attribute reads to an
 * IMetaPropertyProvider. Deserialization expects each key written as a parent and a property name
 * joined by a single dot, with several keys joined by '|'. Text that does not split into exactly
 * two dot-separated parts throws an IxrorioException.
 */
namespace Ixrorio.Metadata.MetaProperties
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using Meldemex.Core.Extensions;
   using Installed;
   using Ixrorio.Core;
   using Ixrorio.Core.Extensions;
   using Ixrorio.Core.Primitives;
   using Ixrorio.Metadata.MetaPropertyAttributes;

   public static class MetaPropertyKeyExtensions
   {
      /// <summary>
      ///    Gets an ownerId key for the given propertyKey.
      /// </summary>
      public static MetaPropertyKey ToOwnerIdPropertyKey(this MetaPropertyKey propertyKey)
      {
	      // Keeps the parent and swaps the property name for "Id", giving the key of the Id
	      // property under the same parent.
	      return new MetaPropertyKey(propertyKey.ParentKey, "Id");
      }

      public static MetaPropertyKey ToOwnerIdPropertyKey(this IPropertyModel propertyKey)
      {
	      // The cast throws InvalidCastException when the model's MetaPropertyKey is a different
	      // kind of key.
	      var metaPropertyKey = ((MetaPropertyKey) propertyKey.MetaPropertyKey);
	      return new MetaPropertyKey(metaPropertyKey.ParentKey, "Id");
      }

      public static MetaPropertyKey ToPropertyName(this MetaPropertyKey propertyKey, string propertyName)
      {
         return new MetaPropertyKey(propertyKey.ParentKey, propertyName);
      }

      public static bool HasParent(this MetaPropertyKey propertyKey, MetaParentKey metaParentKey)
      {
         return propertyKey.ParentKey == metaParentKey;
      }

      /// <summary>
	   /// Get an attribute value of the given metaPropertyKey from the MetaPropertyProvider
	   /// </summary>
	   public static T GetAttributeValue<T>(this MetaPropertyKey metaPropertyKey, System.Linq.Expressions.Expression<Func<MetaPropertiesItem, T>> columnExpr, IMetaPropertyProvider metaPropertyProvider)
      {
         // Pure delegation to the provider; the extension only reorders the arguments so a call
         // can start from the key.
         return metaPropertyProvider.GetAttributeValue(metaPropertyKey, columnExpr);
      }

      public static T GetAttributeValue<T>(this MetaPropertyKey metaPropertyKey, string attributeName, IMetaPropertyProvider metaPropertyProvider)
      {
         return metaPropertyProvider.GetAttributeValue<T>(metaPropertyKey, attributeName);
      }

      public static string Serialize(this IEnumerable<MetaPropertyKey> metaPropertyKeys)
      {
         // Keys are joined with '|', so Deserialize can read the result back only when no key's
         // string form contains '|' and each has exactly one '.'.
         return string.Join("|", metaPropertyKeys.Select(x => x.Serialize()));
      }

      public static string Serialize(this MetaPropertyKey metaPropertyKey)
      {
         return metaPropertyKey.ToString();
      }

      public static MetaPropertyKey ToMetaPropertyKey(this string serializedKey)
      {
         // A parent or property name containing a dot gives three or more parts and is rejected,
         // as is text with no dot.
         var split = serializedKey.Split('.');
         if (split.IsNull() || (split.Length != 2))
         {
            throw new IxrorioException("Cannot deserialize MetaPropertyKey string:  {0}".FormatWith(serializedKey));
         }
         return new MetaPropertyKey(new MetaParentKey(split[0]), split[1]);
      }

      public static MetaPropertyKey[] Deserialize(string serializedMetaPropertyKeyString)
      {
         // Each '|'-separated piece is parsed as in ToMetaPropertyKey, so "A.B|C.D" gives two
         // keys. An empty string gives one empty piece, which fails the two-part check and throws.
         // The message quotes the whole input, not the failing piece.
         return serializedMetaPropertyKeyString.Split('|').Select(k =>
         {
            var split = k.Split('.');
            if (split.IsNull() || (split.Length != 2))
            {
               throw new IxrorioException("Cannot deserialize MetaPropertyKey string:  {0}".FormatWith(serializedMetaPropertyKeyString));
            }
            return new MetaPropertyKey(new MetaParentKey(split[0]), split[1]);
         }).ToArray();
      }

      public static MetaPropertyKeyToken ToToken(this MetaPropertyKey metaPropertyKey)
      {
         return new MetaPropertyKeyToken
         {
            ParentName = metaPropertyKey.ParentKey.ParentName, PropertyName = metaPropertyKey.PropertyName
         };
      }

      /// <summary>
      /// Gets the meta property key.
      /// </summary>
      public static MetaPropertyKey ToMetaPropertyKey(this MetaPropertyKeyToken metaPropertyKeyToken)
      {
         // A null token maps to a null key rather than throwing, unlike the string overload.
         if (metaPropertyKeyToken == null)
         {
            return null;
         }

         var metaPropertyKey = new MetaPropertyKey(new MetaParentKey(metaPropertyKeyToken.ParentName), metaPropertyKeyToken.PropertyName);

         return metaPropertyKey;
      }
   }
}
