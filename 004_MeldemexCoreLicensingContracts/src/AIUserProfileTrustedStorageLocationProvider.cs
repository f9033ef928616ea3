/*
 * Returns the per-user folder where licensing data is kept. The folder name comes from the product
 * name supplied by the injected assembly information provider, and the path ends with a directory
 * separator.
 */
using System;
using System.IO;

namespace Meldemex.Core.Licensing.Contracts
{
    public class AIUserProfileTrustedStorageLocationProvider : ITrustedStorageLocationProvider
    {
        private readonly ILicensingAssemblyInformationProvider licensingAssemblyInformationProvider;
        private const string aiFolder = "BrideVex"; 

        public AIUserProfileTrustedStorageLocationProvider(ILicensingAssemblyInformationProvider licensingAssemblyInformationProvider)
        {
            this.licensingAssemblyInformationProvider = licensingAssemblyInformationProvider;
        }

        public string GetTrustedStorageLocation()
        {
            string localAppDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string productName = licensingAssemblyInformationProvider.GetProductName();

            // Gives a path such as LocalAppData\BrideVex\<product>, one folder per product.
            string result = Path.Combine(localAppDir, aiFolder, productName);
            // The trailing separator lets callers append a file name straight to the returned
            // path.
            return result + Path.DirectorySeparatorChar;
        }

    }
}
