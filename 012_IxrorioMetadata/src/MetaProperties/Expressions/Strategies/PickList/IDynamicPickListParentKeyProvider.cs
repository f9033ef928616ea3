namespace Ixrorio.Metadata.MetaProperties.Expressions.Strategies.PickList
{
    using System.Collections.Generic;
    using Core.Primitives;

    /// <summary>
    /// A provider that looks up picklist options based on another value
    /// </summary>
    public interface IDynamicPickListParentKeyProvider
    {
        /// <summary>
        /// Gets a tuple containing the key to look up the picklist option,
        /// and the key that contains the search parameter that matches the option value
        /// </summary>
        KeyValuePair<MetaPropertyKey, MetaPropertyKey>[] GetParentKeys();
    }
}
