/*
 * Answers the .NET type of a DSL property by passing its parent, property and trait to the meta
 * property type resolver, so DSL type checks follow the metadata definitions.
 */
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Metadata.MetaPropertyServices;
using System;

namespace Ixrorio.Metadata.Dsl.Imp
{
    public class DslPropertyTypeResolver : IDslPropertyTypeResolver
    {
        private readonly IMetaPropertyTypeResolver _metaPropertyTypeResolver;

        public DslPropertyTypeResolver(IMetaPropertyTypeResolver metaPropertyTypeResolver)
        {
            _metaPropertyTypeResolver = metaPropertyTypeResolver;
        }
        public Type GetDotNetTypeFor(DslProperty dslProperty)
        {
            return _metaPropertyTypeResolver.GetDotNetTypeFor(dslProperty.Parent, dslProperty.Property, dslProperty.Trait);
        }
    }
}
