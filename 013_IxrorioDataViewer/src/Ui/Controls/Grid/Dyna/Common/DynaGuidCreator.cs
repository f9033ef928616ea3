/*
 * Makes the editor factory for attachment cells on a Guid column: a DevExpress TextEdit whose
 * control template is replaced by one that AttachmentControlCreator generates from the context.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public class DynaGuidCreator : IDynaGuidCreator
    {
        private readonly IDynaCreator _dynaCreator;
        private readonly IAttachmentControlCreator _attachmentControlCreator;
        public DynaGuidCreator(IDynaCreator dynaCreator, IAttachmentControlCreator attachmentControlCreator)
        {
            _dynaCreator = dynaCreator;
            _attachmentControlCreator = attachmentControlCreator;
        }
        public FrameworkElementFactory MakeEditForAttachment(AttachmentControlContext context, MetaPropertyKey column)
        {
            var editor = new FrameworkElementFactory(typeof(TextEdit))
            {
                Name = "PART_Editor"
            };
            editor.SetValue(Control.TemplateProperty, _attachmentControlCreator.GenerateTemplate(context));
            // EditValue is bound to the column's DisplayValue trait and not to the Guid itself, so
            // the cell's text comes from that trait.
            editor.SetValue(BaseEdit.EditValueProperty, _dynaCreator.MakeBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.DisplayValue>().ToString()));
            return editor;
        }
    }
}
