namespace Ixrorio.Metadata.MetaPropertyServices
{
    using System.Collections.Generic;
    using Core.Primitives;

    /// <summary>
    /// Provides an interface that determines whether a particular meta property key should be limited
    /// </summary>
    public interface ILicensePropertyLimiterStrategy
    {
        /// <summary>
        /// LimitMetaPropertyKeys can copy the original meta property keys and remove set of the keys if any of the validation fails.
        /// </summary>
        /// <param name="metaPropertyKeys">MetaPropertyKeys which are injected from the background.</param>
        /// <returns>Validated or copied metaPropertyKeys collection.</returns>
        IEnumerable<MetaPropertyKey> LimitMetaPropertyKeys(IEnumerable<MetaPropertyKey> metaPropertyKeys);
    }
}
