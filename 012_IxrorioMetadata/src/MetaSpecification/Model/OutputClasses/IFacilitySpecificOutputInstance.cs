/*
 * Fully settable shape of one output instance. It carries its output Guid, name, description,
 * filter, menu order, access level, and flags for override, generated, email and detail instances.
 */
using System;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses
{
	public interface IFacilitySpecificOutputInstance
	{
		string Description { get; set; }

		Guid FacilitySpecificOutputId { get; set; }

		FilterData Filter { get; set; }

		Guid Id { get; set; }

		bool IsFilterOverride { get; set; }

		bool IsGeneratedInstance { get; set; }

		double MenuOrder { get; set; }

		string Name { get; set; }

		ThemeAccessLevel ThemeAccessLevel { get; set; }

		/// <summary>
		/// This value is nullable, so an instance need not belong to a user profile.
		/// </summary>
		Guid? UserProfileId { get; set; }

		bool IsEmail { get; set; }

		bool IsDetailInstance { get; set; }
	}
}
