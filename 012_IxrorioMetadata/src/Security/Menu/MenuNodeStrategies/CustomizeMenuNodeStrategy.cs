/*
 * Filters the customize sub-levels (graph, layout, sort, filter, summary, prompt, report form). It
 * recognises a level by the suffix of its enum name. For each accepted level it asks the
 * customize-view resolver whether that feature fits the context's first specification. If so, it
 * delegates to the default strategy; otherwise it yields nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public class CustomizeMenuNodeStrategy : IMenuNodesStrategy
    {
        private readonly ICustomizeViewMenuResolver _customizeViewMenuResolver;
        private readonly IMenuDefaultStrategy _menuDefaultStrategy;
        /// <summary>
        /// These suffixes decide which levels CanHandle accepts. IsAvailable tests the same
        /// suffixes, so a new token needs a matching branch there.
        /// </summary>
        private readonly string[] _tokens;

        public CustomizeMenuNodeStrategy(ICustomizeViewMenuResolver customizeViewMenuResolver,
                                          IMenuDefaultStrategy menuDefaultStrategy)
        {
            _customizeViewMenuResolver = customizeViewMenuResolver;
            _menuDefaultStrategy = menuDefaultStrategy;
            _tokens = new[]
                              {
                                  "_Graph", "_Layout", "_Sort", "_Filter", "_Summary", "_Prompt", "_ReportForm"
                              };
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            var level = menuNodeLevel.ToString();
            // For example, a level named "Reports_X_Sort" ends with "_Sort" and is accepted.
            return _tokens.Any(level.EndsWith);
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, IMenuNode parentMenuNode = null)
        {
            // Only the first specification is consulted, even if the context carries several.
            if (!IsAvailable(node.MenuNodeLevel, parentContext.MenuModelSpecifications.FirstOrDefault()))
            {
                return Enumerable.Empty<MenuModelConfigCreateResult>();
            }

            return _menuDefaultStrategy.Create(node, parentContext, parentMenuNode);
        }

        private bool IsAvailable(MenuNodeLevel menuNodeLevel, MenuModelSpecification specification)
        {
            // With no specification to test against, the feature is treated as available and the
            // default nodes are built.
            if (specification == null)
            {
                return true;
            }

            var level = menuNodeLevel.ToString();
            // Branches are tried in order, and each ends with a distinct suffix, so a name ends
            // with at most one of them. For example, "..._Filter" reaches only IsFiltersAvailable.
            if (level.EndsWith("_Graph"))
            {
                return _customizeViewMenuResolver.IsGraphLayoutAvailable(GetSpecification(specification));
            }
            if (level.EndsWith("_Layout"))
            {
                return _customizeViewMenuResolver.IsLayoutAvailable(GetSpecification(specification));
            }
            if (level.EndsWith("_Sort"))
            {
                return _customizeViewMenuResolver.IsSortAvailable(GetSpecification(specification));
            }
            if (level.EndsWith("_Filter"))
            {
                return _customizeViewMenuResolver.IsFiltersAvailable(GetSpecification(specification));
            }
            if (level.EndsWith("_Summary"))
            {
                return _customizeViewMenuResolver.IsSummaryLayoutAvailable(GetSpecification(specification));
            }
            if (level.EndsWith("_Prompt"))
            {
                return _customizeViewMenuResolver.IsPromptAvailable(GetSpecification(specification));
            }
            if (level.EndsWith("_ReportForm"))
            {
                return _customizeViewMenuResolver.IsReportFormsDesignerAvailable(GetSpecification(specification));
            }

            // Reached only by levels that match no token; CanHandle filters these out before
            // Create is normally called.
            return true;
        }

        /// <summary>
        /// Copies only the medium, class type and theme outputs into a new resolver input on every
        /// call; the resolver sees no other specification data.
        /// </summary>
        private static CustomizeViewMenuSpecification GetSpecification(MenuModelSpecification specification)
        {
            return new CustomizeViewMenuSpecification
            {
                Medium = specification.OutputMedium,
                OutputClassType = specification.OutputClassType,
                ThemeOutputs = specification.ThemeOutputs
            };
        }
    }
}
