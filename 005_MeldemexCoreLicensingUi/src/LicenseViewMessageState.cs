/*
 * Immutable result of the mapper. LicenseState drives LicenseViewModel's flow, and the three
 * strings fill its Header, Status and StatusDetail; any of the strings may be null.
 */
namespace Meldemex.Core.Licensing.Ui
{
    public class LicenseViewMessageState
    {
        public LicenseViewMessageState(LicenseStates licenseState, string header, string message, string detail)
        {
            LicenseState = licenseState;
            Header = header;
            Message = message;
            Detail = detail;
        }

        public LicenseStates LicenseState { get; }
        public string Header { get; }
        public string Message { get; }
        public string Detail { get; }
    }
}
