// Stand-in for the licence client SDK that 003 (Meldemex.Core.Licensing) calls in namespace VelriVia:
// the client SDK and its licence server are proprietary and cannot be had here. Written from the
// calls in 003 only.
namespace VelriVia
{
    public enum HostIdEnum
    {
        EUSERNAME
    }
}
