/*
 * Supplies the product name and a version string rewritten into a 1.x form. Both are read from an
 * injected assembly information provider on first use and then cached in fields.
 */
using Meldemex.Core.Reflection;

namespace Meldemex.Core.Licensing.Contracts
{
    public class LicensingAssemblyInformationProvider : AssemblyInformationProvider, ILicensingAssemblyInformationProvider
    {
        private readonly IAssemblyInformationProvider _assemblyInformationProvider;

        private string _applicationVersion;

        private string _applicationName;

        public LicensingAssemblyInformationProvider(IAssemblyInformationProvider assemblyInformationProvider)
        {
            _assemblyInformationProvider = assemblyInformationProvider;
        }

        public virtual string GetApplicationVersion() 
        {
            EnsureInit();
            return _applicationVersion;
        }

        public virtual string GetProductName()
        {
            EnsureInit();
            return _applicationName;
        } 

        private void EnsureInit()
        {
            // The fast path needs both fields to be non-null, so a provider that returns a null
            // Product causes a fresh read on every call.
            if (_applicationVersion != null && _applicationName != null)
            {
                return;
            }

            var assemblyInformation = _assemblyInformationProvider.GetAssemblyInformation();

            // VersionNumber must be non-null, since the index and substring calls below
            // dereference it.
            _applicationVersion = assemblyInformation.VersionNumber;
            _applicationName = assemblyInformation.Product;

            // replace the major version with '1.' and keep only the minor version to create a v1.x format
            var i = _applicationVersion.IndexOf('.', 0);
            var j = _applicationVersion.IndexOf('.', i + 1);
            _applicationVersion = "1." + _applicationVersion.Substring(i + 1, (j < 0 ? _applicationVersion.Length - i - 1 : j - i - 1));
        }
    }
}
