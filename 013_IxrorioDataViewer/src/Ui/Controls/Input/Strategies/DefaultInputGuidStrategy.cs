/*
 * Default editor strategy for Guid columns: it accepts every request and builds either a list of
 * display values or an attachment editor. For the attachment editor it builds binding strings,
 * each a trait path of the column inserted into the creator's prefix token and followed by a
 * RelativeSource clause. It passes these, together with localized tooltips, to IDynaGuidCreator.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System;
    using System.Windows;
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Helpers;
    using Meldemex.Core.Localization;
    using Meldemex.Ui.Core.Extensions;
    using Core.Bindings;
    using Core.Matrix;
    using Grid.Dyna.Common;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;
    using Ixrorio.DataViewer.Ui.Services.Matrix.Rows;

    public class DefaultInputGuidStrategy : IDynaInputGuidStrategy, IDefaultStrategy
    {
        /// <summary>
        /// Appended after the path in binding text, so the binding's source is the nearest ancestor
        /// implementing IHaveBindingRow rather than the editor's DataContext.
        /// </summary>
        private const string RelativeSourceBinding = ", RelativeSource={RelativeSource FindAncestor, AncestorType={x:Type input:IHaveBindingRow}}";

        private readonly IDynaCreator _dynaCreator;
        private readonly IDynaGuidCreator _dynaGuidCreator;
        private readonly ILocalizedStrings _localizedStrings;

        public DefaultInputGuidStrategy(IDynaCreator dynaCreator, 
                                        IDynaGuidCreator dynaGuidCreator, 
                                        ILocalizedStrings localizedStrings)
        {
            _dynaCreator = dynaCreator;
            _dynaGuidCreator = dynaGuidCreator;
            _localizedStrings = localizedStrings;
        }
        
        /// <summary>
        /// Always true, so a chooser filtering on CanHandle accepts this strategy for any column.
        /// </summary>
        public bool CanHandle()
        {
            return true;
        }

        public System.Windows.FrameworkElementFactory Create(MetaPropertyKey column, bool isReadOnly = false)
        {
            // A column with a display value gets the list view whatever isReadOnly says.
            if (_dynaCreator.HasDisplayValue(column))
            {
                return MakeDisplayValueFor(column);
            }

            var matrixProperty = column.ToMatrixProperty();
            // The disabled state and the display value come from trait paths of the same matrix
            // property. Preview is enabled through the same display-value path, editing is allowed
            // exactly when isReadOnly is false, and the action target is the enclosing
            // InputControl.
            var context = new Grid.Dyna.Common.AttachmentControlContext
            {
                Template = AttachControlContextTemplate.ControlTemplate,
                MatrixDisabledBinding = _dynaCreator.BaseBindingPrefixToken.Value.FormatWith(matrixProperty.ToTraitType<MatrixTraitType.MatrixDisabled>().ToBindingPath()) + RelativeSourceBinding,
                DisplayValueBinding = _dynaCreator.BaseBindingPrefixToken.Value.FormatWith(matrixProperty.ToTraitType<MatrixTraitType.DisplayValue>().ToBindingPath()) + RelativeSourceBinding,
                EditToolTip = _localizedStrings["attachment_edit_tooltip"],
                IsEditAllowed = !isReadOnly,
                TargetWithoutContext = "cal:Action.TargetWithoutContext=\"{Binding RelativeSource={RelativeSource Mode=FindAncestor, AncestorType={x:Type strategies:InputControl}}}\"",
                PreviewToolTip = _localizedStrings["attachment_preview_tooltip"],
                PreviewEnabledBindingPath = _dynaCreator.BaseBindingPrefixToken.Value.FormatWith(matrixProperty.ToTraitType<MatrixTraitType.DisplayValue>().ToBindingPath()) + RelativeSourceBinding
            };

            return _dynaGuidCreator.MakeEditForAttachment(context, column);
        }

        private FrameworkElementFactory MakeDisplayValueFor(MetaPropertyKey column)
        {
            // Named PART_Editor with zero margin; ItemsSource is a template binding to the
            // display-value trait, with both optional arguments null.
            var factory = new FrameworkElementFactory(typeof(Common.ListTextBlock)) { Name = "PART_Editor" };
            factory.SetValue(FrameworkElement.MarginProperty, new Thickness(0));
            factory.SetValue(Common.ListTextBlock.ItemsSourceProperty, _dynaCreator.MakeTemplateBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.DisplayValue>().ToBindingPath(), null, null));
            return factory;
        }
    }
}
