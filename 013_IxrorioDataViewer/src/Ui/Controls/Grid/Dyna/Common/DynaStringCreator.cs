/*
 * Builds the grid editors for string columns in two forms: DevExpress edit settings for grid cells
 * and FrameworkElementFactory templates for editing, plus a read-only display element. Each public
 * method gets the column's input descriptor from the IDynaCreator unless a caller passes one in.
 * IsMemo then picks between a single-line text editor and a multi-line memo editor. Edit bindings
 * come from the same IDynaCreator, which also reports whether the column is a GPS field and so
 * needs GpsFieldValueConverter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Screens.Composition.Converters;
using Ixrorio.DataViewer.Ui.Controls.Common;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Controls;
using Ixrorio.DataViewer.Ui.Core.Matrix;


namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common {
    public class DynaStringCreator : IDynaStringCreator {
        private readonly IDynaCreator _dynaCreator;

        public DynaStringCreator( IDynaCreator dynaCreator ) {
            _dynaCreator = dynaCreator;
        }

        /// <summary>
        /// Only the value type decides, so every string column is claimed whatever its key.
        /// </summary>
        public bool CanHandle( MetaPropertyKey column, Type type ) {
            return type == typeof( string );
        }

        public BaseEditSettings GetEditSettings( MetaPropertyKey column, IInputDescriptor inputDescriptor = null ) {
            // The descriptor is resolved once and passed down, so IsMemo, GetLength and
            // GetTextEditSettings skip their own fallback lookups.
            inputDescriptor = inputDescriptor ?? _dynaCreator.InputDescriptor( column );

            if ( !IsMemo( column, inputDescriptor ) ) {
                // forceUpper is passed as false, so grid cells built here keep Normal casing.
                return GetTextEditSettings( column, GetLength( column, inputDescriptor ), false, inputDescriptor );
            }

            // The memo settings take nothing from the descriptor, so no mask or max length from
            // the column applies on this path.
            return GetMemoEditSettings( false );
        }

        private decimal GetLength( MetaPropertyKey column, IInputDescriptor inputDescriptor = null ) {
            inputDescriptor = inputDescriptor ?? _dynaCreator.InputDescriptor( column );

            // A missing length becomes 0. In MakeEditSettings that leaves MaxLength unset, while
            // GetTextEditSettings passes it straight to MaxLength.
            var dataLength = inputDescriptor.Length ?? 0;

            return dataLength;
        }

        public bool IsMemo( MetaPropertyKey column, IInputDescriptor inputDescriptor = null ) {
            inputDescriptor = inputDescriptor ?? _dynaCreator.InputDescriptor( column );

            var dataLength = GetLength( column, inputDescriptor );

            // Memo when the length equals the multi-line default, or when a text-edit descriptor
            // asks for more than one row. For example, RowLineItemsCount 3 gives a memo whatever
            // the length. A descriptor that is not a text-edit descriptor counts as 0 rows, so
            // only the length test can apply.
            return dataLength == TextEditInputDescriptor.DefaultMultiLineFieldDataLength || ( ( inputDescriptor as ITextEditInputDescriptor )?.RowLineItemsCount ?? 0 ) > 1;
        }

        public FrameworkElementFactory MakeEditSettings( MetaPropertyKey column, bool isReadonly, IInputDescriptor inputDescriptor = null ) {
            inputDescriptor = inputDescriptor ?? _dynaCreator.InputDescriptor( column );

            bool isMemo = IsMemo( column, inputDescriptor );

            if ( isMemo ) {
                // The cast gives access to the mask, scroll and row-height values that only
                // text-edit descriptors carry.
                var textEditInputDescriptor = inputDescriptor as ITextEditInputDescriptor;

                // Each element this class builds, memo, single-line or display, gets the same
                // PART_Editor name.
                var editSettings = new FrameworkElementFactory( typeof( TextEdit ) ) { Name = "PART_Editor" };

                editSettings.SetValue( BaseEdit.IsReadOnlyProperty, isReadonly );

                editSettings.SetValue( FrameworkElement.MarginProperty, new Thickness( 0 ) );

                editSettings.SetValue( Control.PaddingProperty, new Thickness( 0 ) );

                // Enter and Tab are not taken as input, so the template memo shows wrapped text
                // but does not insert line breaks or tabs.
                editSettings.SetValue( TextEditBase.AcceptsReturnProperty, false );

                editSettings.SetValue( TextEditBase.AcceptsTabProperty, false );

                editSettings.SetValue( BaseEdit.ShowBorderProperty, true );

                editSettings.SetValue( Control.BackgroundProperty, new SolidColorBrush( Colors.White ) );

                editSettings.SetValue( Border.BorderBrushProperty, new SolidColorBrush( Colors.DarkGray ) );

                editSettings.SetValue( Border.BorderThicknessProperty, new Thickness( 1 ) );

                editSettings.SetValue( ScrollViewer.CanContentScrollProperty, true );

                editSettings.SetValue( TextEdit.MaskProperty, textEditInputDescriptor.Mask );

                editSettings.SetValue( BaseEdit.AllowNullInputProperty, true );

                editSettings.SetValue( TextEdit.AllowSpinOnMouseWheelProperty, false );

                editSettings.SetValue( TextEditBase.SelectAllOnGotFocusProperty, true );

                editSettings.SetValue( TextEditBase.TextWrappingProperty, TextWrapping.WrapWithOverflow );

                // CanContentScroll switches both scroll bars together: Visible when true, Disabled
                // when false.
                editSettings.SetValue( TextEditBase.HorizontalScrollBarVisibilityProperty, textEditInputDescriptor.CanContentScroll ? ScrollBarVisibility.Visible : ScrollBarVisibility.Disabled );

                editSettings.SetValue( TextEditBase.VerticalScrollBarVisibilityProperty, textEditInputDescriptor.CanContentScroll ? ScrollBarVisibility.Visible : ScrollBarVisibility.Disabled );

                editSettings.SetValue( TextEditBase.ShowTooltipForTrimmedTextProperty, true );

                editSettings.SetValue( TextEditBase.TextTrimmingProperty, TextTrimming.CharacterEllipsis );

                editSettings.SetValue( TextEdit.CharacterCasingProperty, CharacterCasing.Normal );

                // The display format is left empty, so the displayed text is the edit value, with
                // the GPS converter applied to GPS fields.
                editSettings.SetValue( BaseEdit.DisplayFormatStringProperty,
                                           null );

                // The edit value binds to the column's path. GPS fields get a
                // GpsFieldValueConverter and all other fields get no converter.
                editSettings.SetValue( BaseEdit.EditValueProperty,
                                           _dynaCreator.MakeBindingFor( column.ToBindingPath(), _dynaCreator.IsGpsField( column ) ? new GpsFieldValueConverter() : null ) );

                editSettings.SetValue( Control.VerticalContentAlignmentProperty, VerticalAlignment.Top );

                // Only multi-row descriptors get a minimum height. A missing DesiredItemHeight
                // gives 0.
                if ( ( ( inputDescriptor as ITextEditInputDescriptor )?.RowLineItemsCount ?? 0 ) > 1 ) {
                    editSettings.SetValue( FrameworkElement.MinHeightProperty, ( inputDescriptor as ITextEditInputDescriptor )?.DesiredItemHeight ?? 0d );
                }

                return editSettings;
            }


            // Single-line template editor. Unlike the memo path, it also takes the mask type and
            // the mask-as-display-format flag from the descriptor.
            var textEdit = new FrameworkElementFactory( typeof( TextEdit ) ) { Name = "PART_Editor" };

            textEdit.SetValue( FrameworkElement.MarginProperty, new Thickness( 0 ) );

            textEdit.SetValue( TextEdit.AllowSpinOnMouseWheelProperty, false );

            textEdit.SetValue( TextEdit.MaskTypeProperty, inputDescriptor.MaskType );

            textEdit.SetValue( TextEdit.MaskProperty, inputDescriptor.Mask );

            textEdit.SetValue( TextEdit.MaskUseAsDisplayFormatProperty, inputDescriptor.MaskUseAsDisplayFormat );

            textEdit.SetValue( BaseEdit.AllowNullInputProperty, true );

            textEdit.SetValue( FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch );

            textEdit.SetValue( TextEdit.CharacterCasingProperty, CharacterCasing.Normal );

            textEdit.SetValue( TextEditBase.SelectAllOnGotFocusProperty, true );

            // The decimal length is truncated to an int, so 40.5 becomes 40. A value of 0 or less
            // leaves MaxLength at the editor's default.
            var length = ( int )GetLength( column, inputDescriptor );

            if ( length > 0 ) {
                textEdit.SetValue( TextEditBase.MaxLengthProperty, length );
            }

            textEdit.SetValue( BaseEdit.EditValueProperty, _dynaCreator.MakeBindingFor( column.ToBindingPath(), _dynaCreator.IsGpsField( column ) ? new GpsFieldValueConverter() : null ) );

            return textEdit;
        }

        /// <summary>
        /// Builds cell settings for the non-memo case, with the mask taken from the descriptor. The
        /// length arrives as a decimal and is truncated to int for MaxLength.
        /// </summary>
        private BaseEditSettings GetTextEditSettings( MetaPropertyKey column, decimal length, bool forceUpper, IInputDescriptor inputDescriptor = null ) {
            inputDescriptor = inputDescriptor ?? _dynaCreator.InputDescriptor( column );

            // forceUpper switches casing to Upper. The only caller shown passes false.
            var editor = new TextEditSettings {
                AcceptsReturn = false,
                AllowNullInput = true,
                AllowSpinOnMouseWheel = false,
                CharacterCasing = forceUpper ? CharacterCasing.Upper : CharacterCasing.Normal,

                MaskType = inputDescriptor.MaskType,
                Mask = inputDescriptor.Mask,
                MaskUseAsDisplayFormat = inputDescriptor.MaskUseAsDisplayFormat,

                MaxLength = ( int )length
            };

            return editor;
        }

        private BaseEditSettings GetMemoEditSettings( bool forceUpper ) {
            // The memo popup has a fixed 300×150 size and no mask. In the cell, long text is
            // trimmed with an ellipsis and shown in full in a tooltip, and the text stays editable
            // in place.
            var editor = new MemoEditSettings {
                AcceptsReturn = false,
                MemoAcceptsReturn = false,
                MemoAcceptsTab = false,
                AllowNullInput = true,
                MaskType = MaskType.None,
                ShowIcon = false,
                PopupWidth = 300,
                PopupHeight = 150,
                MemoHorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                MemoTextWrapping = TextWrapping.WrapWithOverflow,
                MemoVerticalScrollBarVisibility = ScrollBarVisibility.Visible,
                IsTextEditable = true,

                ShowTooltipForTrimmedText = true,
                TextTrimming = TextTrimming.CharacterEllipsis,
                CharacterCasing = forceUpper ? CharacterCasing.Upper : CharacterCasing.Normal,
                AllowSpinOnMouseWheel = false
            };

            return editor;
        }

        /// <summary>
        /// Builds a read-only element rather than an editor.
        /// </summary>
        public FrameworkElementFactory MakeDisplayValueFor( MetaPropertyKey column ) {
            var element = new FrameworkElementFactory( typeof( ListTextBlock ) ) { Name = "PART_Editor" };

            element.SetValue( FrameworkElement.MarginProperty, new Thickness( 0 ) );

            // A ListTextBlock takes its items through a template binding to the column's
            // DisplayValue trait path, not the raw value, and no converter is passed.
            element.SetValue( ListTextBlock.ItemsSourceProperty,
                                  _dynaCreator.MakeTemplateBindingFor(
                                      column
                                          .ToMatrixPropertyTraitType<MatrixTraitType.DisplayValue>()
                                          .ToBindingPath(), null, null ) );

            return element;
        }
    }
}
