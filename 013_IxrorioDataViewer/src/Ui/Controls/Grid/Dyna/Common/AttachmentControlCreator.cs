/*
 * Builds a WPF template for an attachment cell from StringTemplate text. The creator loads the
 * template resource for its own runtime type and fills the named attributes from an
 * AttachmentControlContext. It then renders the result to XAML and parses that XAML at run time.
 * The context's Template value decides whether the parsed object is returned as a DataTemplate or
 * a ControlTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Meldemex.Core.Extensions;
using Antlr3.ST;
using Ixrorio.Core.StringTemplate;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    /// <summary>
    /// Carries the values that GenerateTemplate copies into the template attributes; it has no
    /// logic or checks of its own.
    /// </summary>
    public class AttachmentControlContext
    {
        public AttachControlContextTemplate Template { get; set; }
        public string MatrixDisabledBinding { get; set; }
        public string DisplayValueBinding { get; set; }
        public string EditToolTip { get; set; }
        public bool IsEditAllowed { get; set; }
        public string TargetWithoutContext { get; set; }
        public string PreviewToolTip { get; set; }
        public string PreviewEnabledBindingPath { get; set; }
    }
    public class AttachmentControlCreator : IAttachmentControlCreator
    {
        private readonly IStringTemplateResourceLoader _templateLoader;
        public AttachmentControlCreator(IStringTemplateResourceLoader templateLoader)
        {
            _templateLoader = templateLoader;
        }
        public FrameworkTemplate GenerateTemplate(AttachmentControlContext context)
        {
            var template = _templateLoader.LoadTemplate(GetType()); //For runtime
            // The enum goes in by name through ToString, so the template text sees a string such
            // as ControlTemplate and not a number.
            template.SetAttribute("template", context.Template.ToString());
            template.SetAttribute("matrixDisabled", context.MatrixDisabledBinding);
            template.SetAttribute("displayValue", context.DisplayValueBinding);
            template.SetAttribute("editToolTip", context.EditToolTip);
            template.SetAttribute("previewToolTip", context.PreviewToolTip);
            template.SetAttribute("isEditAllowed", context.IsEditAllowed);
            template.SetAttribute("previewEnabledBindingPath", context.PreviewEnabledBindingPath);
            template.SetAttribute("targetWithoutContext", context.TargetWithoutContext);

            // Every value other than ControlTemplate yields a DataTemplate; both branches parse
            // the same rendered XAML text and convert it with the As extension.
            if (context.Template != AttachControlContextTemplate.ControlTemplate)
            {
                return XamlReader.Parse(template.ToString()).As<DataTemplate>();
            }
            return XamlReader.Parse(template.ToString()).As<ControlTemplate>();
        }
    }
}
