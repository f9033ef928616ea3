/*
 * Unit system: English is 0, Metric is 1.
 */
namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
    public enum UnitSystem
    {
        English = 0,
        Metric = 1
    }
}
