/*
 * Outcome of an authorization check; NotAuthorized is the zero default.
 */
namespace Ixrorio.Contracts.Security.Authentication.Primitives
{
    public enum AuthorizationStatus
    {
        NotAuthorized,
        Authorized
    }
}
