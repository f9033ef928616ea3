/*
 * Groups the user-defined modules to add as a single array.
 */
namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    public class UserDefinedModulesAddition
    {
        public UserDefinedModule[] Modules { get; set; }
    }
}
