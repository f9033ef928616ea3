/*
 * Operations a summation can apply, from plain aggregates to comparisons and constants. Values run
 * by position from Average at 0, so inserting members shifts the numbers of later ones.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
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
        MultiValueCalculation_Sum_If_Else_Sum
    }
}
