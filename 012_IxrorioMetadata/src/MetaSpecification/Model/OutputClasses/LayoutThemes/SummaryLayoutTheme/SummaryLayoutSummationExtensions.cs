/*
 * Interprets a summary summation by its Operation. SummationMetaPropertyKey picks the meta
 * property that the summation reads. CleanupUninteresingFields clears whichever of the two
 * property-key fields that operation does not use. The two switches group the operations the same
 * way: basic aggregates use BasicOperationPropertyKey, SumWithinTotalFacilitiesOn uses its own
 * key, and every other operation uses neither.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
	public static class SummaryLayoutSummationExtensions
	{
		public static MetaPropertyKey SummationMetaPropertyKey(this SummaryLayoutSummation summation)
		{
			// Basic aggregates read the user-chosen property. Counts and totals map to a fixed
			// Wkmk id. NumericValue and Constant have no property.
			switch (summation.Operation)
			{
				case SummationOperation.Sum:
				case SummationOperation.Minimum:
				case SummationOperation.Maximum:
				case SummationOperation.Average:
				case SummationOperation.ComparisonDifference:
				case SummationOperation.ComparisonPercentage:
					return summation.BasicOperationPropertyKey.ToMetaPropertyKey();
				case SummationOperation.CountRows:
				case SummationOperation.TotalRows:
					return Wkmk.RightOfWay.Id;
				case SummationOperation.CountFacilities:
				case SummationOperation.TotalFacilities:
					return Wkmk.Facility.Id;
				case SummationOperation.CountInspections:
					return Wkmk.FacilityInspection.Id;
				case SummationOperation.CountMaintenance:
					return Wkmk.FacilityMaintenance.Id;
				case SummationOperation.NumericValue:
				case SummationOperation.Constant:
					// Callers must handle a null key for operations that do not read a property.
					return null;
				case SummationOperation.SumWithinTotalFacilitiesOn:
					return summation.SumWithinTotalFacilitiesPropertyKey.ToMetaPropertyKey();
				default:
					// Any operation value not listed above throws, so a new enum member must be
					// added here.
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Keeps only the key the operation reads. For example, an Average summation keeps
		/// BasicOperationPropertyKey and loses SumWithinTotalFacilitiesPropertyKey, while CountRows
		/// loses both keys.
		/// </summary>
		public static void CleanupUninteresingFields(this SummaryLayoutSummation summation)
		{
			switch (summation.Operation)
			{
				case SummationOperation.Sum:
				case SummationOperation.Minimum:
				case SummationOperation.Maximum:
				case SummationOperation.Average:
				case SummationOperation.ComparisonDifference:
				case SummationOperation.ComparisonPercentage:
					summation.SumWithinTotalFacilitiesPropertyKey = null;
					break;
				case SummationOperation.SumWithinTotalFacilitiesOn:
					summation.BasicOperationPropertyKey = null;
					break;
				// Unlike SummationMetaPropertyKey, unlisted operation values do not throw here;
				// both keys are cleared.
				default:
					summation.SumWithinTotalFacilitiesPropertyKey = null;
					summation.BasicOperationPropertyKey = null;
					break;
			}
		}
	}
}
