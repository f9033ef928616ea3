/*
 * Builds the single change-log entry under the reports menu. It fetches the first ChangeLog
 * specification for the tabular selection grid and gives it a node id under the fixed "SYS" module
 * and the parent's facility. It takes the display name from whichever name strategy handles the
 * level. Unlike the grouped strategies, it builds its one result eagerly.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Security.Menu.MenuNameStrategies;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public class ReportChangeLogMenuNodeStrategy : IMenuNodesStrategy
    {
        private readonly IStrategyChooser<IMenuNameStrategy> _menuNameStrategy;
        private readonly IUserCreatedCaptionHelper _userCreatedCaptionHelper;
        private readonly IMenuModelSpecificationProvider _menuModelSpecificationProvider;

        public ReportChangeLogMenuNodeStrategy(IStrategyChooser<IMenuNameStrategy> menuNameStrategy,
                                               IUserCreatedCaptionHelper userCreatedCaptionHelper,
                                               IMenuModelSpecificationProvider menuModelSpecificationProvider)
        {
            _menuNameStrategy = menuNameStrategy;
            _userCreatedCaptionHelper = userCreatedCaptionHelper;
            _menuModelSpecificationProvider = menuModelSpecificationProvider;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.Reports_IxrorioAxis_ChangeLog;
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, IMenuNode parentMenuNode = null)
        {
            // FirstOrDefault can return null, and CreateResult reads the specification's members
            // directly, so a ChangeLog grid specification has to exist.
            var spec = _menuModelSpecificationProvider.GetSpecifications(OutputClassType.ChangeLog, OutputMedium.TabularSelectionGrid).FirstOrDefault();
            // The single result is wrapped in a one-item sequence to fit the strategy interface.
            return CreateResult(spec, node, parentContext).WrapInEnumerable();
        }

        private MenuModelConfigCreateResult CreateResult(MenuModelSpecification spec, IMenuHierarchyNode node, IMenuModelCreateContext parentContext)
        {
            // The module is always "SYS" here, whatever module the parent context carries; both
            // the id and the child context use it.
            var moduleCode = new ModuleCode("SYS");
            var menuNodeId = new MenuNodeId(node.MenuNodeLevel, moduleCode, spec.FsoId, spec.FsoiId, parentContext.FacilityCode);
            // The chooser picks the name strategy that accepts this level. That strategy gets the
            // instance name and whether the instance's caption is user-created, so it can choose
            // between the stored name and another caption.
            var name = _menuNameStrategy.Choose(x => x.CanHandle(node.MenuNodeLevel)).Create(node, parentContext, spec.FacilitySpecificOutputInstanceName, _userCreatedCaptionHelper.IsUserCreatedCaption(spec.FsoiId));
            return new MenuModelConfigCreateResult(new MenuNode(menuNodeId, name), new MenuModelCreateContext(moduleCode, parentContext.FacilityCode, spec.FsoId, spec.FsoiId, new[] { spec }));
        }
    }
}
