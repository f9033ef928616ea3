/*
 * Builds an element factory for editing a Guid column that holds an attachment, using an
 * attachment context.
 */
using Ixrorio.Core.Primitives;
using System.Windows;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IDynaGuidCreator
    {
        FrameworkElementFactory MakeEditForAttachment(AttachmentControlContext context, MetaPropertyKey column);
    }

}
