/*
 * Three survey group merge methods with explicit values 0, 1 and 2.
 */
namespace Ixrorio.Contracts.Domain.FieldComputer
{
    public enum FieldComputerSurveyGroupMergeMethod
    {
        SeparatePromptPerFacility = 0,

        OnePromptAppliedToAllFacilities = 1,

        OnePromptAppliedToFirstFacilityOnly = 2
    }
}
