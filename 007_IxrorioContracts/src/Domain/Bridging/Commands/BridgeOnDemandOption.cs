/*
 * Holds one untyped option value for an on-demand bridge job.
 */
namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class BridgeOnDemandOption
    {
        public object Value { get; set; }
    }
}
