using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Meldemex.Core.Reflection;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaProperties
{
    /// <summary>
    /// Collects attribute criteria for a property-key query, naming each attribute by a
    /// MetaPropertiesItem member.
    /// </summary>
    public class MetaPropertyCriteria
    {
        private readonly List<AttributeValue> _criteria = new List<AttributeValue>();

        public MetaPropertyCriteria Criterion<T>(Expression<Func<MetaPropertiesItem, T>> attribute, T value)
        {
            _criteria.Add(new AttributeValue(Member.Of(attribute).ToString(), value));
            return this;
        }

        public AttributeValue[] ToArray()
        {
            return _criteria.ToArray();
        }
    }
}
