/*
 * Summary of a layout theme for listing: identity, name, access level, columns, install and
 * override flags, basis mode, output type and paper settings.
 */
using System;
using System.Runtime.CompilerServices;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Themes.Layout
{
    public class LayoutListItem
    {
        public Guid Id { get; set; }

        public Guid FacilitySpecificOutputId { get; set; }

        public String Name { get; set; }

        public ThemeAccessLevel ThemeAccessLevel { get; set; }

        public LayoutItem[] Content { get; set; }

        public Boolean IsInstalled { get; set; }

        public Boolean IsOverride { get; set; }

        public BasedOnMode BasedOnMode { get; set; }

        public ThemeOutput ThemeType { get; set; }

        /// <summary>
        /// Qualified as PaperSettings.PaperSettings because PaperSettings alone names the enclosing
        /// Domain.PaperSettings namespace here.
        /// </summary>
        public PaperSettings.PaperSettings Settings { get; set; }
    }
}
