/*
 * Returns an AssemblyInformation object describing an assembly.
 */
namespace Meldemex.Core.Reflection
{
    public interface IAssemblyInformationProvider
    {
        AssemblyInformation GetAssemblyInformation();
    }
}
