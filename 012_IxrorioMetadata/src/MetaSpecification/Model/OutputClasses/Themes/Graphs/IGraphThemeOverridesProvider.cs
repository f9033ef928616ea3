/*
 * Reads graph theme overrides and saves them for a user, either from an array of graph layout list
 * items or from a single override object.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Graph;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Graphs
{
    public interface IGraphThemeOverridesProvider
    {
        IEnumerable<GraphThemeOverride> GetGraphs();
        void Save(GraphLayoutListItem[] themes, System.Guid userId);
        void Save(GraphThemeOverride themes, System.Guid userId);
    }
}
