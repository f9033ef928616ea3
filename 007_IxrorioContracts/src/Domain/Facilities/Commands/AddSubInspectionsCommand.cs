/*
 * Command message for adding sub-inspection rows. Its MiniGridAdditionType is fixed at
 * construction through a private setter, while the sub-facility, inspection and information ids
 * and the MetaParentKey stay freely settable, defaulting to Guid.Empty or null.
 */
using System;
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
    public class AddSubInspectionsCommand
    {
        public MiniGridAdditionType AdditionType { get; private set; }

        public AddSubInspectionsCommand(MiniGridAdditionType additionType)
        {
            AdditionType = additionType;
        }

        public Guid SubFacilityId { get; set; }
        public Guid FacilityInspectionId { get; set; }
        public Guid FacilityInformationId { get; set; }
        public MetaParentKey MetaParentKey { get; set; }
    }
}
