/*
 * Single method returning all injection point facility data as an array.
 */
namespace Ixrorio.Contracts.Domain.InjectionPoint
{
    public interface IInjectionPointFacilityDataProvider
    {
        InjectionPointFacilityData[] GetInjectionPointFacilityData();
    }
}
