/*
 * Carries the four inputs read by the customize-view menu predicates: output class, medium,
 * based-on mode and theme flags.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.Security.Menu
{
    public class CustomizeViewMenuSpecification
    {
        public OutputClassType OutputClassType { get; set; }
        public Core.Primitives.OutputMedium Medium { get; set; }
        public Core.Primitives.BasedOnMode BasedOnMode { get; set; }
        public ThemeOutput ThemeOutputs { get; set; }
    }
}
