/*
 * Describes one form entry for a list: its id, facility-specific output, name, theme access and
 * type, and install and override flags. It also carries the layout data needed to render the form:
 * surface settings, items, paper settings and a report layout string. All members are plain
 * settable properties with no defaults.
 */
using System;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public class FormListItem
    {
        public Guid Id { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
        public string Name { get; set; }
        public ThemeAccessLevel ThemeAccessLevel { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsOverride { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        public ThemeOutput ThemeType { get; set; }
        public DynaFormSurface SurfaceSettings { get; set; }
        public DynaFormItem[] Items { get; set; }
        public PaperSettings PaperSettings { get; set; }
        public string ReportLayout { get; set; }
    }
}
