/*
 * Decides whether a user may see telluric properties. The reporting user always may. For any other
 * profile, the module limiter's answer is worked out once per instance and reused on every later
 * call, whatever profile is then passed.
 */
using System;

using Meldemex.Core.Container.Scanning;
using Ixrorio.Core;
using Ixrorio.Metadata.MetaModules;
using Ixrorio.Core.Security;

namespace Ixrorio.Metadata.MetaPropertyServices
{
    [ExcludeFromScan]
    public class UserHasTelluricProvider : IUserHasTelluricProvider
    {
        private readonly IActivatedModuleLimiter _activatedModuleLimiter;
        private Lazy<bool> _hasLazy;

        public UserHasTelluricProvider(IActivatedModuleLimiter activatedModuleLimiter)
        {
            _activatedModuleLimiter = activatedModuleLimiter;
        }

        public bool HasTelluric(UserProfileModel userProfileModel)
        {
            // The reporting user returns true without asking the limiter and without creating the
            // cached value.
            if (userProfileModel.Id == Constants.REPORTING_USER)
            {
                return true;
            }

            if (_hasLazy == null)
            {
                // Building the Lazy does not call the limiter; the limiter is only asked when
                // Value is first read.
                _hasLazy = new Lazy<bool>(() => _activatedModuleLimiter.HasTelluric());
            }

            return _hasLazy.Value;
        }
    }
}
