/*
 * Message carrying one license text string, set only by its constructor.
 */
namespace Ixrorio.Contracts.Domain.JobService
{
    public class UpdateLicenseKeyCommand
    {
        public UpdateLicenseKeyCommand(string licenseText)
        {
            LicenseText = licenseText;
        }

        public string LicenseText { get; private set; }
    }
}
