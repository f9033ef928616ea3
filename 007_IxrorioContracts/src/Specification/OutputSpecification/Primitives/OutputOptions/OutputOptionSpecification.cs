using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions
{
    /// <summary>
    /// The output options of a matrix: which class of records it outputs, and the continuous
    /// survey chosen for it, if any.
    /// </summary>
    public class OutputOptionSpecification
    {
        public OutputClassType OutputType { get; set; }
        public Guid? SelectedContinuousSurveyId { get; set; }
    }
}
