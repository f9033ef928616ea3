/*
 * License error whose message is always run through string.Format with args, so literal braces in
 * message must be doubled.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class LicenseException : AiException
    {
        public LicenseException(string message, params object[] args)
            : base(string.Format(message, args))
        {
        }

        public LicenseException(System.Exception innerException, string message, params object[] args)
            : base(innerException, string.Format(message, args))
        {
        }
    }
}
