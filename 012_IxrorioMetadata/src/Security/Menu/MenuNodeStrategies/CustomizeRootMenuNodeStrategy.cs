/*
 * Controls the root customize level: it accepts any level whose enum name ends with "Customize".
 * It builds the default nodes only when the context's first specification, if there is one, is one
 * of the view types that can be customized.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public class CustomizeRootMenuNodeStrategy : IMenuNodesStrategy
    {
        private readonly ICustomizeViewMenuResolver _customizeViewMenuResolver;
        private readonly IMenuDefaultStrategy _menuDefaultStrategy;

        public CustomizeRootMenuNodeStrategy(ICustomizeViewMenuResolver customizeViewMenuResolver,
                                          IMenuDefaultStrategy menuDefaultStrategy)
        {
            _customizeViewMenuResolver = customizeViewMenuResolver;
            _menuDefaultStrategy = menuDefaultStrategy;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            // The match needs no leading underscore, so any enum name ending in "Customize"
            // qualifies.
            return menuNodeLevel.ToString().EndsWith("Customize");
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, IMenuNode parentMenuNode = null)
        {
            // A context with no specifications passes, because IsAvailable treats null as
            // available.
            if (!IsAvailable(parentContext.MenuModelSpecifications.FirstOrDefault()))
            {
                return Enumerable.Empty<MenuModelConfigCreateResult>();
            }

            return _menuDefaultStrategy.Create(node, parentContext, parentMenuNode);
        }

        private bool IsAvailable(MenuModelSpecification specification)
        {
            if (specification == null)
            {
                return true;
            }

            // This is a flag test: the check passes if any of the four view bits is set. A
            // specification of GraphLayout combined with another type passes; one with none of
            // these bits is rejected.
            return (specification.OutputClassType & (OutputClassType.Dataview
                                                      | OutputClassType.GraphLayout
                                                      | OutputClassType.MapDataview
                                                      | OutputClassType.SpreadsheetDataview)) > 0;
        }
    }
}
