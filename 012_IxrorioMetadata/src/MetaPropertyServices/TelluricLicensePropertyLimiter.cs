/*
 * Applies the telluric licence rule to a list of keys. When the injected provider says the
 * injected user profile has telluric access, the keys pass through untouched. Otherwise every key
 * whose model property is flagged as telluric is removed.
 */
using System.Linq;
using System.Collections.Generic;
using Ixrorio.Metadata.MetaModules;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Security;

namespace Ixrorio.Metadata.MetaPropertyServices
{
    public class TelluricLicensePropertyLimiter : ILicensePropertyLimiterStrategy
    {
        private readonly UserProfileModel _userProfileModel;
        private readonly IUserHasTelluricProvider _hasTelluricProvider;
        private readonly IMetaPropertyProviderModel _mppm;

        public TelluricLicensePropertyLimiter(
            UserProfileModel userProfileModel, 
            IUserHasTelluricProvider hasTelluricProvider,
            IMetaPropertyProviderModel mppm)
        {
            _userProfileModel = userProfileModel;
            _hasTelluricProvider = hasTelluricProvider;
            _mppm = mppm;
        }

        public IEnumerable<MetaPropertyKey> LimitMetaPropertyKeys(IEnumerable<MetaPropertyKey> metaPropertyKeys)
        {
            // The allowed branch hands back the caller's own sequence without copying it. The
            // restricted branch builds an array at once, so the model is queried once per key
            // during this call.
            return _hasTelluricProvider.HasTelluric(_userProfileModel)
                       ? metaPropertyKeys
                       : metaPropertyKeys.Where(x => !_mppm.GetProperty(x).IsTelluricProperty).ToArray();
        }
    }
}
