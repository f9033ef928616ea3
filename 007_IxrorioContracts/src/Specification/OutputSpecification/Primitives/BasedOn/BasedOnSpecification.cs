using System;
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn
{
    /// <summary>
    /// What an output is based on: the based-on mode, and the survey or facility theme selection
    /// that narrows it.
    /// </summary>
    public class BasedOnSpecification
    {
        public BasedOnMode BasedOnMode { get; set; }
        public Guid? SelectedSurveyId { get; set; }
        public bool IsAddHocFacilityTheme { get; set; }
        public IEnumerable<FacilityCode> SelectedFacilityCodes { get; set; }
    }
}
