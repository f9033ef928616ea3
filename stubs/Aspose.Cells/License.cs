// Stand-in for Aspose.Cells (paid; not used), handing on to ClosedXML 0.105.1 (MIT).
// Only the members the project calls are here, written from its callers.
using System.IO;

namespace Aspose.Cells
{
    /// <summary>
    /// The project applies a licence before any spreadsheet work (Ixrorio.Core's AsposeLicenseApplier,
    /// which passes the stream of an embedded resource that is not in the repo, so null, and catches
    /// nothing). The package this stand-in hands on to needs no licence, so there is nothing to apply:
    /// the stream is not read and the call neither throws nor unlocks anything.
    /// </summary>
    public class License
    {
        public void SetLicense(Stream stream)
        {
        }
    }
}
