using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.PropertySources.Queries
{
    /// <summary>
    /// Retrieve a DSL expression which represents a user expression that is tied to a DyanForm/Layout.
    /// </summary>
    public class GetDslExpressionQuery
    {
        /// <summary>
        /// The facility codes are stored as given; a lazy sequence is enumerated by the reader.
        /// </summary>
        public string UserExpression { get; set; }

        public PropertyTemplateContext PropertyTemplateContext { get; set; }

        public OutputMedium OutputMedium { get; set; }

        public IEnumerable<FacilityCode> FacilityCodes { get; set; }
    }
}
