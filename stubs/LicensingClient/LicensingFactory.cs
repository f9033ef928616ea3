// Stand-in for the licence client SDK that 003 (Meldemex.Core.Licensing) calls in namespace VelriVia:
// the client SDK and its licence server are proprietary and cannot be had here. Written from the
// calls in 003 only.
namespace VelriVia
{
    /// <summary>
    /// Opens a licensing client for the producer identity, keeping trusted storage at the given
    /// path (null: in memory).
    /// </summary>
    public static class LicensingFactory
    {
        public static ILicensing GetLicensing(byte[] identity, string trustedStoragePath)
        {
            return new Licensing(identity, trustedStoragePath);
        }
    }
}
