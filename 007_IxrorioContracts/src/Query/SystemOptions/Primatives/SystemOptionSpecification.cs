/*
 * Describes one system option: its id, display name and value type, its current and default values
 * held as untyped objects, and editing hints such as max length, edit mask and null text. Scope
 * and state flags mark it as private, required, enabled, admin scope or active. IsVisible is a
 * delegate over an object array, so visibility is computed at run time rather than stored.
 */
using System;

namespace Ixrorio.Contracts.Query.SystemOptions.Primatives
{
    public class SystemOptionSpecification
    {
        public Guid Id { get; set; }

        public string DisplayName { get; set; }

        public Type OptionType { get; set; }

        public object Value { get; set; }

        public object DefaultValue { get; set; }

        public int? MaxLength { get; set; }

        public int Order { get; set; }

        public bool IsPrivate { get; set; }

        public bool IsRequired { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsAdminScope { get; set; }

        public Func<object[], bool> IsVisible { get; set; }

        public Type[] Dependencies { get; set; }

        public string EditMask { get; set; }

        public string MaskType { get; set; }

        public string NullText { get; set; }

        public Type SystemOptionType { get; set; }

        public bool IsActive { get; set; }

        public string SortText { get; set; }
    }
}
