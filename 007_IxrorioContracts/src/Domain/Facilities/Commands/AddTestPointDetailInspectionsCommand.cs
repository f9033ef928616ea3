using System;
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Domain.Matrix.Queries;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Meldemex.Core.Container;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
    /// <summary>
    /// The command to add test point detail inspections.
    /// </summary>
    public class AddTestPointDetailInspectionsCommand
    {
        /// <summary>
        /// Gets the type of the addition.
        /// </summary>
        /// <value>The type of the addition.</value>
        public MiniGridAdditionType AdditionType { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddTestPointDetailInspectionsCommand"/> class.
        /// </summary>
        /// <param name="additionType">Type of the addition.</param>
        public AddTestPointDetailInspectionsCommand(MiniGridAdditionType additionType)
        {
            // AdditionType can only be set here, so one command carries one kind of addition.
            AdditionType = additionType;
        }

        /// <summary>
        /// Gets or sets the sub facility id.
        /// </summary>
        /// <value>The sub facility id.</value>
        public Guid SubFacilityId { get; set; }

        /// <summary>
        /// Gets or sets the facility inspection id.
        /// </summary>
        /// <value>The facility inspection id.</value>
        public Guid FacilityInspectionId { get; set; }

        /// <summary>
        /// Gets or sets the facility information id.
        /// </summary>
        /// <value>The facility information id.</value>
        public Guid FacilityInformationId { get; set; }

        /// <summary>
        /// Gets or sets the meta parent key.
        /// </summary>
        /// <value>The meta parent key.</value>
        public MetaParentKey MetaParentKey { get; set; }

        /// <summary>
        /// Scope lets the handler resolve dependencies in the caller's container context. It may be
        /// left null; whether the handler accepts that depends on the handler.
        /// </summary>
        public IExpressionScope Scope { get; set; }
    }
}
