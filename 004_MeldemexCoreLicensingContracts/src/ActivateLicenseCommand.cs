/*
 * License command that carries one activation identifier, fixed at construction and read-only
 * afterwards.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class ActivateLicenseCommand : ILicenseCommand
    {
        public ActivateLicenseCommand(string activationid)
        {
            ActivationId = activationid;
        }

        public string ActivationId
        {
            get;
        }
    }
}
