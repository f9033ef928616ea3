/*
 * Command carrying the layout id and the acting user for a theme deletion.
 */
using System;

namespace Ixrorio.Contracts.Metadata.AttributeLayouts.Commands
{
    public class DeleteAttributeThemeCommand
    {
        public Guid LayoutId { get; set; }

        public Guid UserId { get; set; }
    }
}
