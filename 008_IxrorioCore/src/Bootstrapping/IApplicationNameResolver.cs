/*
 * Exposes a single method that returns the application's name as a string.
 */
namespace Ixrorio.Core.Bootstrapping {
    public interface IApplicationNameResolver {
        string GetApplicationName();
    }
}
