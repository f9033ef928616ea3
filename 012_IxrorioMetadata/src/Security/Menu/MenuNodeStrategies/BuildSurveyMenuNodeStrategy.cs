/*
 * Decides whether the build-survey data-entry level gets any menu nodes. It accepts only that one
 * level. It hands node creation to the shared default strategy unless the facility runs in
 * continuous mode or the context's first specification is not a graph layout; in those cases it
 * yields nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaFacilities.Installed;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public class BuildSurveyMenuNodeStrategy : IMenuNodesStrategy
    {
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private readonly IMenuDefaultStrategy _menuDefaultStrategy;

        public BuildSurveyMenuNodeStrategy(IMetaFacilityProvider metaFacilityProvider,
                                           IMenuDefaultStrategy menuDefaultStrategy)
        {
            _metaFacilityProvider = metaFacilityProvider;
            _menuDefaultStrategy = menuDefaultStrategy;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_BuildSurvey;
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, IMenuNode parentMenuNode = null)
        {
            // The mode is read as a nullable attribute, so a facility with no mode is not equal to
            // continuous and goes on to the graph-layout test.
            var facilityMode = _metaFacilityProvider.GetFacilityAttribute<FacilityTypeMode?>(parentContext.FacilityCode, x => x.Mode);
            // First() requires at least one specification in the parent context. The class-type
            // test is exact equality, so a value that combines GraphLayout with another flag is
            // also suppressed.
            if (facilityMode == FacilityTypeMode.continuous || parentContext.MenuModelSpecifications.First().OutputClassType != OutputClassType.GraphLayout)
            {
                return Enumerable.Empty<MenuModelConfigCreateResult>();
            }

            return _menuDefaultStrategy.Create(node, parentContext, parentMenuNode);
        }
    }
}
