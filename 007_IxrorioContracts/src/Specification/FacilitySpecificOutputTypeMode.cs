/*
 * Ways to pick which facility types an output covers, from one type up to all facility and
 * continuous survey types.
 */
namespace Ixrorio.Contracts.Specification
{
    public enum FacilitySpecificOutputTypeMode
    {
        SingleFacilityType,
        ModuleFacilityTypes,
        AllFacilityTypes,
        AllContinuousSurveyTypes,
        AllFacilityTypesAndContinuousSurveyTypes,
        RoutableFacilityTypes,
        FieldComputerSurveyFacilityTypes,
        Specified,
        NonPOP,
        MultipleFacilities
    }
}
