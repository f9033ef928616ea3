using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    /// <summary>
    /// One node per instance of the right-of-way outputs (information and maintenance) under the
    /// edit right-of-way detail item, named by its group as the facility data-entry nodes are.
    /// Right-of-way outputs belong to no facility type, so the nodes carry none.
    /// </summary>
    public class RowDetailFsoMenuNodeStrategy : IMenuNodesStrategy
    {
        private readonly IMenuModelSpecificationProvider _menuModelSpecificationProvider;

        public RowDetailFsoMenuNodeStrategy(IMenuModelSpecificationProvider menuModelSpecificationProvider)
        {
            _menuModelSpecificationProvider = menuModelSpecificationProvider;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.DataEntry_EditROWDetail_FsoFsoi;
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, IMenuNode parentMenuNode = null)
        {
            var moduleCode = parentContext.ModuleCode;
            return _menuModelSpecificationProvider
                .GetSpecifications(OutputClassType.RightOfWayInformation | OutputClassType.RightOfWayMaintenance, OutputMedium.RootAndDetail)
                .Select(spec => new MenuModelConfigCreateResult(
                    new MenuNode(new MenuNodeId(node.MenuNodeLevel, moduleCode, spec.FsoId, spec.FsoiId, null), spec.GroupName),
                    new MenuModelCreateContext(moduleCode, null, spec.FsoId, spec.FsoiId, new[] { spec })))
                .ToArray();
        }
    }
}
