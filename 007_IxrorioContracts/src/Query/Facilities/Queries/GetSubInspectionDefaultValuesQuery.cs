/*
 * Asks for sub-inspection default values for a facility inspection and information record under
 * one meta parent key, evaluated with an expression scope.
 */
using System;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class GetSubInspectionDefaultValuesQuery
    {
        public Guid FacilityInspectionId { get; set; }

        public Guid FacilityInformationId { get; set; }

        public MetaParentKey MetaParentKey { get; set; }

        public IExpressionScope Scope { get; set; }
    }
}
