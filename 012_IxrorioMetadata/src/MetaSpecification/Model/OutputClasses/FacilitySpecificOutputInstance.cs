/*
 * Plain data for one instance of a facility-specific output. Only Name is set at construction;
 * every other value comes through setters.
 */
using Ixrorio.Contracts.Query.Filters.Primitives;
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses
{
    public class FacilitySpecificOutputInstance : IFacilitySpecificOutputInstance
    {
        public FacilitySpecificOutputInstance(string name)
        {
            Name = name;
        }

        public string Description { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
        public FilterData Filter { get; set; }
        public Guid Id { get; set; }
        public bool IsFilterOverride { get; set; }
        /// <summary>
        /// When true, GetName on the owning output reads this instance's Name, and
        /// ScenarioGuidMapper replaces Id with the scenario's FsoiGuid.
        /// </summary>
        public bool IsGeneratedInstance { get; set; }
        public double MenuOrder { get; set; }
        public string Name { get; set; }
        public ThemeAccessLevel ThemeAccessLevel { get; set; }
        public Guid? UserProfileId { get; set; }
        public bool IsEmail { get; set; }
        public bool IsDetailInstance { get; set; }
    }
}
