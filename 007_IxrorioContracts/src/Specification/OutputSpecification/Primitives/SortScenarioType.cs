/*
 * Named sort scenarios an output can use. No values are given, so each member's integer is its
 * position from 0, and reordering or inserting members changes the numbers of those that follow.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public enum SortScenarioType
    {
        ROWCodeMilepost,
        FacilityId,
        Address,
        Route,
        DueDateROWCodeMilepost,
        DueDateFacilityId,
        DueDateAddress,
        DueDateRoute,
        SubTypeName,
        ROWInfo,
        ROWMaint,
        LocIden,
        MilepostOnly,
        ROWCodeMilepostWithFacilityHeader,
        FacilityIdWithFacilityHeader,
        AddressWithFacilityHeader,
        RouteWithFacilityHeader,
        ContinuousSurveyFolder,
        CISCriteriaReport,
        Continuous,
        Series,
        SubTypeNameRoute,
        SubTypeNameSchedule,
    }
}
