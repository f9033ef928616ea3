using System;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm
{
    /// <summary>
    /// A form layout theme: its surface, its items and its paper settings.
    /// </summary>
    public class DynaFormLayout
    {
        public Guid Id { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
        public Guid? UserProfileId { get; set; }
        public string Name { get; set; }
        public ThemeOutput ThemeType { get; set; }
        public ThemeAccessLevel ThemeAccessLevel { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsOverride { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        public DynaFormSurface SurfaceSettings { get; set; }
        public DynaFormItem[] Items { get; set; }
        public PaperSettings PaperSettings { get; set; }
    }
}
