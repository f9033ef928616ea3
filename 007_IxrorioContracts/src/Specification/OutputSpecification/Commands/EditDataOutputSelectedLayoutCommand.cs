/*
 * Command carrying the columns chosen for a data output layout, with the user, output class,
 * template context, facility codes, medium and based-on mode that go with it.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Commands
{
    public class EditDataOutputSelectedLayoutCommand
    {
        public ActiveFso ActiveFso { get; set; }

        public MetaPropertyKey[] LayoutColumns { get; set; }

        public System.Guid UserId { get; set; }

        public Primitives.OutputClassType OutputClassType { get; set; }

        public Ixrorio.Core.Primitives.PropertyTemplateContext PropertyTemplateContext { get; set; }

        public FacilityCode[] FacilityCodes { get; set; }

		public Ixrorio.Core.Primitives.OutputMedium Medium { get; set; }

		public BasedOnMode BasedOnMode { get; set; }
    }
}
