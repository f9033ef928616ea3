using System;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Graph
{
    /// <summary>
    /// A graph layout theme as offered in a list, with its graph mode and starting magnification.
    /// </summary>
    public class GraphLayoutListItem
    {
        public Guid Id { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
        public string Name { get; set; }
        public ThemeOutput ThemeType { get; set; }
        public ThemeAccessLevel ThemeAccessLevel { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsOverride { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        public GraphMode GraphMode { get; set; }
        public double StartingHeightMagnification { get; set; }
    }
}
