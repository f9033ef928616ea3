/*
 * Extends assembly information with the product name and application version that licensing uses.
 */
using Meldemex.Core.Reflection;

namespace Meldemex.Core.Licensing.Contracts
{
    public interface ILicensingAssemblyInformationProvider : IAssemblyInformationProvider
    {
        string GetProductName();
        string GetApplicationVersion();
    }
}
