/*
 * Builds licensing objects bound to a trusted storage directory, and computes the host id that
 * identifies this user and machine to the licensing library. Both public entry points first
 * resolve the storage location and create the directory if needed, and the library identity is
 * chosen from the parsed activation id's environment. Create builds a fresh licensing object on
 * every call, adds trusted storage as a license source and sets the host id on it as CustomHostId.
 * CreateHostId computes the id once per instance using a short-lived licensing object and
 * afterwards returns the cached value. The protected hostId field is the state shared by both
 * paths and by subclasses.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Meldemex.Core.Container;
using Meldemex.Core.Licensing.Contracts;
using VelriVia;
using Microsoft.Win32;

namespace Meldemex.Core.Licensing.Flexera
{
    public class FlexeraLicensingFactory : IFlexeraLicensingFactory, IHostIdFactory
    {
        #region Protected Fields

        protected readonly ILicensingTrustedStorageLocationProvider _trustedStorageLocationProvider;
        private readonly ILicensingAssemblyInformationProvider _licensingAssemblyInformationProvider;
        protected readonly ISystemDriveSerialNumberProvider _serialNumberProvider;
        protected readonly IEnvironmentUserInfoProvider _environmentUserInfoProvider;
        protected readonly IFactory<ParsedActivationId> _parsedActivationIdFactory;
        /// <summary>
        /// Last computed host id. DetermineHostId first writes the raw library or serial value into
        /// it and then overwrites it with the final user|ID form, so it is complete only after that
        /// method returns.
        /// </summary>
        protected string hostId;

        #endregion

        #region Private Fields

        /// <summary>
        /// Stays 0 until the first CreateHostId call claims the one-time computation by swapping it
        /// to 1. Create neither reads nor sets it.
        /// </summary>
        private int initialized;

        #endregion

        #region Public Constructors

        public FlexeraLicensingFactory(ILicensingTrustedStorageLocationProvider trustedStorageLocationProvider,
            ILicensingAssemblyInformationProvider licensingAssemblyInformationProvider,
            ISystemDriveSerialNumberProvider serialNumberProvider,
            IEnvironmentUserInfoProvider environmentUserInfoProvider, IFactory<ParsedActivationId> parsedActivationIdFactory)
        {
            _trustedStorageLocationProvider = trustedStorageLocationProvider;
            _licensingAssemblyInformationProvider = licensingAssemblyInformationProvider;
            _serialNumberProvider = serialNumberProvider;
            _environmentUserInfoProvider = environmentUserInfoProvider;
            _parsedActivationIdFactory = parsedActivationIdFactory;
        }

        #endregion

        #region Public Methods

        public virtual ILicensing Create()
        {
            var location = _trustedStorageLocationProvider.GetTrustedStorageLocation();
            EnsureTrustedStorageDirectoryExists(location);

            var licensing = CreateLicensingObject(location);
            SetHostId(licensing);

            return licensing;
        }

        public virtual string CreateHostId()
        {
            var location = _trustedStorageLocationProvider.GetTrustedStorageLocation();
            EnsureTrustedStorageDirectoryExists(location);

            // CompareExchange lets exactly one caller per instance run the computation. Every
            // later call skips straight to returning the field, which Create may also have
            // refreshed.
            if (Interlocked.CompareExchange(ref initialized, 1, 0) == 0)
            {
                // This licensing object is used only to read host ids and is disposed right
                // afterwards, unlike the one returned by Create.
                using (var licensing = LicensingFactory.GetLicensing(DetermineIdentity(), location))
                {
                    DetermineHostId(licensing);
                }
            }

            return hostId;
        }

        #endregion

        #region Protected Methods

        protected virtual ILicensing CreateLicensingObject(string location)
        {
            var licensing = LicensingFactory.GetLicensing(DetermineIdentity(), location);
            // Registers trusted storage as a license source on the new object before it is handed
            // out.
            licensing.LicenseManager.AddTrustedStorageLicenseSource();
            return licensing;
        }

        protected virtual void SetHostId(ILicensing licensing)
        {
            DetermineHostId(licensing);
            // Must follow DetermineHostId, because it copies the field that method fills.
            licensing.CustomHostId = hostId;
        }

        protected virtual void DetermineHostId(ILicensing licensing)
        {           
            // Prefers the first EUSERNAME host id reported by the library, and falls back to the
            // operating system drive serial number when there is none.
            if (!TryGetHostId(licensing, HostIdEnum.EUSERNAME, out hostId))
            {
                hostId = _serialNumberProvider.GetOSHardDriveSerialNumber();
            }

            hostId = hostId.ToUpperInvariant();
            // The user name is lowercased and the id uppercased. For example, user "User" with id
            // "ab12" yields "user|AB12" when no suffix is set.
            var windowsUser = _environmentUserInfoProvider.GetUserInfo().Username.ToLowerInvariant();
            var productName = _licensingAssemblyInformationProvider.GetProductName();

            // Optional per-product suffix read from the current user's registry. Registry.GetValue
            // yields null when the key is absent, and null, empty and blank values are all treated
            // as no suffix.
            var machineSuffix = (string)Registry.GetValue($@"HKEY_CURRENT_USER\SOFTWARE\Contoso\{productName}", "DeviceIdSuffix", null);

            if (string.IsNullOrWhiteSpace(machineSuffix))
            {
                hostId = $"{windowsUser}|{hostId}";
                return;
            }

            //if suffix is supplied, it will have a suffix of format -XXXX removing the "-" char.
            machineSuffix = machineSuffix.StartsWith("-") ? machineSuffix.Substring(1) : machineSuffix;
            machineSuffix = machineSuffix.ToUpperInvariant();
            // Example: suffix "-ws2" becomes "WS2", giving "user|AB12-WS2". A suffix without a
            // leading dash is only uppercased.
            hostId = $"{windowsUser}|{hostId}-{machineSuffix}";
        }

        protected virtual bool TryGetHostId(ILicensing licensing, HostIdEnum hostIdType, out string hostid)
        {
            hostid = null;
            // Returns false with a null id when the library lists no entry for the requested type
            // or the entry is empty. Otherwise it takes the first id in the collection.
            if (!licensing.LicenseManager.HostIds.TryGetValue(hostIdType, out var usernameHostIds))
            {
                return false;
            }

            if (usernameHostIds.Count == 0)
            {
                return false;
            }

            hostid = usernameHostIds.First();

            return true;
        }

        protected virtual void EnsureTrustedStorageDirectoryExists(string location)
        {
            // A null location means there is nothing to create, so the call does nothing.
            if (location == null)
            {
                return;
            }

            if (Directory.Exists(location))
            {
                return;
            }

            // Directory.CreateDirectory also creates any missing parent directories.
            Directory.CreateDirectory(location);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Chooses the identity data passed to the licensing library. The UAT identity is used only
        /// when an activation id parses with the Uat environment; a missing activation id or any
        /// other environment falls back to production.
        /// </summary>
        private byte[] DetermineIdentity()
        {
            if (!_parsedActivationIdFactory.TryGet(out var parsedActivationId))
            {
                return IdentityClientProd.IdentityData;
            }

            switch (parsedActivationId.Environment)
            {
                case LicenseEnvironment.Production:
                    return IdentityClientProd.IdentityData;
                case LicenseEnvironment.Uat:
                    return IdentityClientUat.IdentityData;
                default:
                    return IdentityClientProd.IdentityData;
            }
        }

        #endregion
    }
}
