namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// Summation operations; the order sets the stored integer values, so append new members.
    /// </summary>
    public enum SummationOperation
    {
        Average,
        Count,
        Minimum,
        Maximum,
        Sum,
        CountUnique,
        CountRows,
        TotalRows,
        CountFacilities,
        TotalFacilities,
        CountInspections,
        CountMaintenance,
        ComparisonPercentage,
        ComparisonDifference,
        SumWithinTotalFacilitiesOn,
        Add,
        NumericValue,
        Constant,
        CountCharacters,
        MultiValueCalculation_Sum_If_Else_Sum,
        Total = Sum,
        Difference = ComparisonDifference,
        Percentage = ComparisonPercentage,
        Percent = ComparisonPercentage,
        Corridors = CountRows,
        NetEffectiveCorridors = TotalRows,
        Miles = CountFacilities,
        Sections = TotalFacilities,
        InspectionNeeds = CountInspections,
        MaintenanceNeeds = CountMaintenance,
        ProratedShareWithinDenominator = SumWithinTotalFacilitiesOn
    }
}
