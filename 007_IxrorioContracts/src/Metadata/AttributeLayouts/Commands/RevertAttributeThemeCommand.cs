/*
 * Command naming the layout to revert and the user asking for it.
 */
using System;

namespace Ixrorio.Contracts.Metadata.AttributeLayouts.Commands
{
    public class RevertAttributeThemeCommand 
    {
        public Guid LayoutId { get; set; }

        public Guid UserId { get; set; }
    }
}
