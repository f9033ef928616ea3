/*
 * Reports whether the session runs in a hosted Citrix environment.
 */
namespace Ixrorio.Core.Services
{
    public interface ISessionEnvironment
    {
        bool IsHostedCitrix();
    }
}
