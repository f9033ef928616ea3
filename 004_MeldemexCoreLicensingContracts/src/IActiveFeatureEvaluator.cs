/*
 * Contract deciding whether a licensed feature counts as active at a caller-supplied instant.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts
{
    public interface IActiveFeatureEvaluator
    {
        bool IsActiveFeature(LicensedApplicationFeature licensedApplicationFeature, DateTime now);
    }
}
