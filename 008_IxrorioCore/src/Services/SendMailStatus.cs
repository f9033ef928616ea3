/*
 * Outcome codes for sending a mail: zero is success and one is an error.
 */
namespace Ixrorio.Core.Services {
    public enum SendMailStatus {
        Successful = 0,
        Error = 1
    }
}
