/*
 * Middle level of the options tree: a named group holding option specifications.
 */
namespace Ixrorio.Contracts.Query.SystemOptions.Primatives
{
    public class SystemOptionGroupSpecification
    {
        public string DisplayName { get; set; }

        public SystemOptionSpecification[] Options { get; set; }

    }
}
