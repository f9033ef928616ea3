/*
 * Command naming the layout to set as baseline and the acting user.
 */
using System;

namespace Ixrorio.Contracts.Metadata.AttributeLayouts.Commands
{
    
    public class SetBaselineAttributeThemeCommand
    {
        public Guid LayoutId { get; set; }


        public Guid UserId { get; set; }
    }
}
