/*
 * Defines a creator for attachment templates and the two template kinds it can target.
 */
using System.Windows;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public enum AttachControlContextTemplate
    {
        DataTemplate,
        ControlTemplate
    }
    /// <summary>
    /// The result is a FrameworkTemplate, which covers both DataTemplate and ControlTemplate.
    /// </summary>
    public interface IAttachmentControlCreator
    {
        FrameworkTemplate GenerateTemplate(AttachmentControlContext context);
    }
}
