/*
 * Describes customization attributes to add to an existing property under a parent key, optionally
 * tied to an existing column name.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    /// <summary>
    /// Add attributes to existing/not user defined properties.
    /// </summary>
    public class MetaPropertyCustomizationAddition
    {
        public MetaPropertyCustomizationAddition(MetaParentKey parentKey, IEnumerable<MetaPropertyCustomizationAttribute> attributes, string columnName="")
        {
            ParentKey = parentKey;
            Attributes = attributes;
            ColumnName = columnName;
        }

        public MetaParentKey ParentKey { get; private set; }
        /// <summary>
        /// The constructor does not set PropertyName, so it stays null unless assigned afterwards.
        /// </summary>
        public string PropertyName { get; set; }
        public IEnumerable<MetaPropertyCustomizationAttribute> Attributes { get; set; }

        public string ColumnName { get; private set; }

        /// <summary>
        /// True when ColumnName is null or empty; the default argument "" makes it true unless a
        /// name is given, while passing "X" makes it false.
        /// </summary>
        public bool ShouldCreateColumns
        {
            get { return string.IsNullOrEmpty(ColumnName); }
        }
    }
}
