/*
 * Turns a library feature into an application feature. It accepts only features whose name the
 * application feature provider recognises, that are not baseline_user_host, and that are either
 * uncounted or have a nonzero count. TryMap signals rejection by returning false with a null
 * result, and Map throws a LicenseException instead.
 */
using System;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Mapper;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
    public class FlexeraFeatureToLicensedApplicationFeatureMapper : IFlexeraFeatureToLicensedApplicationFeatureMapper
    {
        readonly IApplicationFeatureProvider featureProvider;

        public FlexeraFeatureToLicensedApplicationFeatureMapper(IApplicationFeatureProvider featureProvider)
        {
            this.featureProvider = featureProvider;
        }

        public LicensedApplicationFeature Map(IFeature source)
        {
            if (this.TryMap(source, out var destination))
            {
                return destination;
            }

            throw new LicenseException(
                "Unable to map IFeature to LicensedApplicationFeature.");
        }

        public bool TryMap(IFeature source, out LicensedApplicationFeature destination)
        {
            destination = null;

            // add the feature code
            string code = null;
            var isKnown = false;
            // The code and the known flag come only from a provider match, so an unmatched name
            // leaves both unset and is rejected at the end.
            if (this.featureProvider.TryGetFeatureByName(source.Name, out var feature))
            {
                code = feature.Code;
                isKnown = true;
            }

            if (source.Name == "baseline_user_host")
            {
                return false;
            }

            // If the Count is zero and the feature is not uncounted (and is
            // therefor an appropriate feature) then ignore it since it is pointless.
            if (source.Count == 0 && !source.IsUncounted)
            {
                return false;
            }

            // The counted flag is the inverse of IsUncounted; an uncounted feature with count 0
            // passes the check above and is built with count 0.
            destination = new LicensedApplicationFeature(
                source.Name,
                code,
                (int)source.Count,
                (int)source.AvailableAcquisitionCount,
                !source.IsUncounted,
                source.Issued,
                source.Expiration,
                source.StartDate,
                source.IsPerpetual,
                isKnown);

            if (destination.IsKnown)
            {
                return true;
            }

            // An unknown feature is built but discarded here, so callers see a null result
            // whenever the method returns false.
            destination = null;
            return false;
        }
    }
}
