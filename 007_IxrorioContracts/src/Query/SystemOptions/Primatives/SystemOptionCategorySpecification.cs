/*
 * Top level of the options tree: a named category holding groups of options.
 */
namespace Ixrorio.Contracts.Query.SystemOptions.Primatives
{
    public class SystemOptionCategorySpecification
    {
        public string DisplayName { get; set; }

        public SystemOptionGroupSpecification[] Groups { get; set; }

    }
}
