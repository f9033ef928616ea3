using System.Collections.Generic;

namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Orders licensed features by their activation date range, so the first after ordering is the
    /// one kept for a feature name.
    /// </summary>
    public interface IFeatureActivationDateRangeComparer : IComparer<LicensedApplicationFeature>
    {
    }
}
