/*
 * Holds one column entry for a property: ids, current and baseline values, display name and color,
 * type and state flags. MetaPropertyRow carries arrays of these as its cells.
 */
using System;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Primitives
{
    public class MetaPropertyColumn
    {
        public Guid Id { get; set; }
        public object Value { get; set; }
        public object BaselineValue { get; set; }
        public int Index { get; set; }
        public MetaPropertyColumnIdentifier MetaPropertyColumnIdentifier { get; set; }
        public string PropertyKey { get; set; }
		public PropertyCustomizationAttribute Attribute { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public bool IsVirtual { get; set; }
        public bool IsSelected { get; set; }
        public bool IsAlwaysReadOnly { get; set; }
        public bool IsFrozen { get; set; }
        public Type DataType { get; set; }
        public bool IsPickList { get; set; }
        public bool IsOverriden { get; set; }
        public bool CanBeOverriden { get; set; }
        /// <summary>
        /// True for bool, for any CLR enum, or for any type that the IsEnumeration extension
        /// accepts; DataType must be set before this is called.
        /// </summary>
        public bool IsListColumn()
        {
            return DataType == typeof(bool) || DataType.IsEnum ||  DataType.IsEnumeration();
        }
        public bool IsFieldDefinition { get; set; }

        /// <summary>
        /// Returns Name, so lists and debug views show the display name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
