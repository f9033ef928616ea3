/*
 * Describes an output class through its type, its option specification and the facility-specific
 * outputs it holds. Per-output eligibility checks and a template-context factory are supplied as
 * delegate properties rather than methods.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model
{
	public interface IOutputClass
	{
		/// <summary>
		/// Each CanBeBasedOn delegate is evaluated per IFacilitySpecificOutput, so eligibility can
		/// differ between outputs of one class.
		/// </summary>
		Func<IFacilitySpecificOutput, bool> CanBeBasedOnExportedList { get; }

		Func<IFacilitySpecificOutput, bool> CanBeBasedOnROW { get; }

		Func<IFacilitySpecificOutput, bool> CanBeBasedOnRoute { get; }

		Func<IFacilitySpecificOutput, bool> CanBeBasedOnSchedule { get; }

		IEnumerable<IFacilitySpecificOutput> FacilitySpecificOutputs { get; set; }

		OutputClassType OutputClassType { get; }

		OutputOptionSpecification OutputOptionSpecification { get; }

		/// <summary>
		/// Delegate that produces a PropertyTemplateContext for a given output.
		/// </summary>
		Func<IFacilitySpecificOutput, PropertyTemplateContext> PropertyTemplateContext { get; }
	}
}
