using System;

namespace Ixrorio.Core.SystemOptions {
    /// <summary>
    /// Interface to define or customize a system option.  Note, the different types define a way to map the
    /// option to different storage types "behind the covers".
    /// </summary>
    public interface ISystemOption {
        Guid Id { get; }
        Type OptionType { get; }
        object Value { get; }
        object DefaultValue { get; }
        int MaxLength { get; }
        string EditMask { get; }
        string MaskType { get; }
        string NullText { get; }
        bool IsPrivate { get; }
        Type[] Dependencies { get; }
        /// <summary>
        /// Gets the values of the Dependencies types in order and decides whether the option is
        /// shown.
        /// </summary>
        Func<object[], bool> IsVisible { get; }
        bool IsRequired { get; }
        string Caption { get; }
        /// <summary>
        /// Key that maps the option to its older stored constant.
        /// </summary>
        string Version7Constant { get; }
        string SortText { get; }
        bool IsActive { get; }
    }
}
