namespace Ixrorio.Contracts.Specification
{
    /// <summary>
    /// Which facility types an output covers.
    /// </summary>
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
        MultipleFacilities,
        SingleFacility = SingleFacilityType,
        All = SingleFacilityType,
        IsFacilitySpecific = SingleFacilityType,
        Additional = ModuleFacilityTypes,
        IsRoutable = RoutableFacilityTypes,
        ISendableToFieldComputerOrHaveLogicCurrent = FieldComputerSurveyFacilityTypes
    }
}
