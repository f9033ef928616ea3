// Stand-in for the licence client SDK that 003 (Meldemex.Core.Licensing) calls in namespace VelriVia:
// the client SDK and its licence server are proprietary and cannot be had here. Written from the
// calls in 003 only.
using System;

namespace VelriVia
{
    public interface ILicensing : IDisposable
    {
        ILicenseManager LicenseManager { get; }

        /// <summary>
        /// The host id sent with capability requests.
        /// </summary>
        string CustomHostId { get; set; }
    }

    internal sealed class Licensing : ILicensing
    {
        public Licensing(byte[] identity, string trustedStoragePath)
        {
            if (identity == null)
            {
                throw new ArgumentNullException(nameof(identity));
            }

            // Trusted storage never receives a licence here, so its path is not used.
            LicenseManager = new LicenseManager(this);
        }

        public ILicenseManager LicenseManager { get; }

        public string CustomHostId { get; set; }

        public void Dispose()
        {
        }
    }
}
