/*
 * Test double for the licensing factory that never touches the licensing library. It creates no
 * licensing object and reports no library host ids. The host id is therefore always built by the
 * base DetermineHostId from the system drive serial number, the lowercased user name and the
 * optional registry suffix. Create returns null after computing the id, and CreateHostId computes
 * it once and then reuses the cached field.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Licensing.Contracts;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
    public class DebugFlexeraLicensingFactory : FlexeraLicensingFactory
    {
        #region Public Constructors

        public DebugFlexeraLicensingFactory(ILicensingTrustedStorageLocationProvider trustedStorageLocationProvider,
            ILicensingAssemblyInformationProvider licensingAssemblyInformationProvider,
            ISystemDriveSerialNumberProvider serialNumberProvider,
            IEnvironmentUserInfoProvider environmentUserInfoProvider,
            IFactory<ParsedActivationId> parsedActivationIdFactory) 
            : base(trustedStorageLocationProvider, licensingAssemblyInformationProvider,
                serialNumberProvider, environmentUserInfoProvider, parsedActivationIdFactory)
        {
        }

        #endregion

        #region Public Methods

        public override string CreateHostId()
        {
            // Computes only while the field is null. SetHostId is passed null, which works because
            // the overrides below never dereference the licensing object.
            if (hostId == null)
                SetHostId(null);
            return hostId;
        }

        #endregion

        #region Protected Methods

        protected override ILicensing CreateLicensingObject(string location)
        {
            return null;
        }

        protected override void SetHostId(ILicensing licensing)
        {
            // Unlike the base version, this does not assign CustomHostId, since the licensing
            // object this class produces is null.
            DetermineHostId(licensing);
        }

        protected override bool TryGetHostId(ILicensing licensing, HostIdEnum hostIdType, out string hostid)
        {
            hostid = null;
            return false;
        }

        #endregion
    }
}
