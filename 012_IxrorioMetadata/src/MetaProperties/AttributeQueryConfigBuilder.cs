using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Meldemex.Core.Reflection;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaProperties
{
    /// <summary>
    /// Collects the criteria of a property-key query, naming each attribute by a
    /// MetaPropertiesItem member; the group it builds requires every criterion.
    /// </summary>
    public class AttributeQueryConfigBuilder : IAttributeQueryConfigBuilder
    {
        private readonly List<AttributeValue> _criteria = new List<AttributeValue>();

        public AttributeQueryConfigBuilder Criterion<T>(Expression<Func<MetaPropertiesItem, T>> attribute, T value)
        {
            _criteria.Add(new AttributeValue(Member.Of(attribute).ToString(), value));
            return this;
        }

        public AttributeQueryConfig.Group GetGroup()
        {
            return new AttributeQueryConfig.Group(_criteria.ToArray(), false);
        }
    }
}
