/*
 * Builds WPF element factories for pick-list columns in the dynamic grid and forms. A column key
 * is turned into a lookup key, the descriptor provider returns the column descriptor, and its
 * pick-list definition picks the editor: a multi-column lookup, a list box for non-optional
 * multi-select lists, or a single-column lookup otherwise. Every editor gets the shared mapper
 * factory and localized strings and binds its selections to the row's selection trait. The
 * editor's definition comes from the row's definition trait, except for multi-column and list-box
 * editors on a form, which get the definition object directly. Read-only cells are labels whose
 * text the pick-list converter derives from the column value, and non-editable selections render
 * as bordered chips in a wrap panel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid.LookUp;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Screens.Composition.Converters;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Controls.Input.Builder;
using Ixrorio.DataViewer.Ui.Controls.Input.Strategies;
using Ixrorio.DataViewer.Ui.Controls.PickList;
using Ixrorio.DataViewer.Ui.Controls.PickList.Mappings;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Matrix;
using Xceed.Wpf.DataGrid.Converters;
using ScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility;
using TextBlock = System.Windows.Controls.TextBlock;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    // ReSharper disable once InconsistentNaming
    public class DynaPickListCreator : IDynaPickListCreator
    {
        /// <summary>
        /// Source of column descriptors; each public lookup here resolves the column through it to
        /// reach the pick-list definition.
        /// </summary>
        private readonly DataViewer.Metadata.IColumnDescriptorProviderModel _cdpm;
        /// <summary>
        /// Builds every binding these editors use, both the template bindings to row traits and the
        /// binding to the column value.
        /// </summary>
        private readonly IDynaCreator _dynaCreator;
        /// <summary>
        /// The localized strings and mapper factory are not used here directly; both are handed to
        /// every editor as property values, so all pick lists share the same instances.
        /// </summary>
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IPickListPropertyMapperFactory _pickListPropertyMapperFactory;

        public DynaPickListCreator(DataViewer.Metadata.IColumnDescriptorProviderModel cdpm,
                                   IDynaCreator dynaCreator,
                                   ILocalizedStrings localizedStrings,
                                   IPickListPropertyMapperFactory pickListPropertyMapperFactory
        )
        {
            _cdpm = cdpm;
            _dynaCreator = dynaCreator;
            _localizedStrings = localizedStrings;
            _pickListPropertyMapperFactory = pickListPropertyMapperFactory;
        }

        /// <summary>
        /// Claims only columns whose declared type is exactly IEnumerable&lt;PickListItem&gt;; the
        /// column key is ignored, unlike IsPickList, which asks the descriptor.
        /// </summary>
        public bool CanHandle(MetaPropertyKey column, Type type) => type == typeof(IEnumerable<PickListItem>);

        /// <summary>
        /// Routes on the descriptor's definition: a multi-column definition always gets the
        /// multi-column editor, whatever the mode, and the rest go through GetPickList. Example:
        /// IsMultiColumn false, mode Required, AllowMultiSelect true gives the list box editor.
        /// </summary>
        public FrameworkElementFactory MakeEditForPickList(MetaPropertyKey column, DynaFormMode mode = DynaFormMode.Required, bool isForm = false)
        {
            var lookupKey = string.Empty;
            var cdLookUp = column.GetColumnDescriptorLookupKey(lookupKey);
            var definition = _cdpm.GetColumnDescriptor(cdLookUp).PickListDefinition;
            return !definition.IsMultiColumn
                ? GetPickList(column, definition, mode, isForm)
                : MultiColumnPickList(column, definition, isForm);
        }

        private FrameworkElementFactory GetPickList(MetaPropertyKey column, PickListDefinition definition, DynaFormMode mode, bool isForm)
        {
            // Optional mode always yields the single-column lookup, even for a multi-select
            // definition, which then only changes that picker's item template.
            if (mode == DynaFormMode.Optional)
            {
                return SingleColumnPickList(column, definition);
            }

            // Outside optional mode, multi-select lists get the list box, the only single-column
            // route that passes isForm on; single-select lists ignore isForm.
            return definition.AllowMultiSelect
                ? ListBoxPickList(column, definition, isForm)
                   : SingleColumnPickList(column, definition);
        }

        /// <summary>
        /// Non-editable look for the multi-column editor: an unfocusable items control bound to
        /// DisplayWhenSelectedItems, each entry drawn as a chip in a wrapping panel.
        /// </summary>
        private static ControlTemplate EditNonEditMultiColumnTemplate()
        {
            var template = new FrameworkElementFactory(typeof(ItemsControl));
            template.SetValue(UIElement.FocusableProperty, false);
            template.SetValue(ItemsControl.ItemsSourceProperty, new Binding("DisplayWhenSelectedItems"));
            template.SetValue(ItemsControl.ItemTemplateProperty, PickListSelectedItemTemplate());
            template.SetValue(ItemsControl.ItemsPanelProperty, GetWrapPanel());

            return new ControlTemplate { VisualTree = template };
        }

        /// <summary>
        /// Selections bind to the selection trait as in the other editors; the definition is either
        /// the passed object on a form or a one-time template binding to the row's definition trait
        /// elsewhere.
        /// </summary>
        private FrameworkElementFactory MultiColumnPickList(MetaPropertyKey column, PickListDefinition definition, bool isForm)
        {
            var editor = new FrameworkElementFactory(typeof(MultiColumnPickListEdit))
                    { Name = "PART_Editor" };
            editor.SetValue(System.Windows.FrameworkElement.MarginProperty, new System.Windows.Thickness(0));
            editor.SetValue(MultiColumnPickListEdit.SelectedItemsSourceProperty,
                            _dynaCreator.MakeTemplateBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.PickListSelection>().ToBindingPath()));
            // The cast to object lets the conditional choose between the definition and a binding,
            // which have no common type otherwise.
            editor.SetValue(MultiColumnPickListEdit.DefinitionProperty, isForm ?
                                (object)definition :
                                _dynaCreator.MakeOneTimeTemplateBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.PickListDefinition>().ToBindingPath()));
            editor.SetValue(MultiColumnPickListEdit.PickListMapperProperty, _pickListPropertyMapperFactory);
            editor.SetValue(MultiColumnPickListEdit.LocalizedStringsProperty, _localizedStrings);
            // The text part cannot be typed into, text input does not trigger validation, and ';'
            // separates the selected items in the displayed text.
            editor.SetValue(DevExpress.Xpf.Editors.ButtonEdit.IsTextEditableProperty, false);
            editor.SetValue(TextEditBase.TextWrappingProperty, TextWrapping.WrapWithOverflow);
            editor.SetValue(MultiColumnPickListEdit.IsDefaultEditorProperty, true);
            editor.SetValue(LookUpEditBase.SeparatorStringProperty, ";");
            editor.SetValue(TextEditBase.EditNonEditableTemplateProperty, EditNonEditMultiColumnTemplate());
            editor.SetValue(LookUpEditBase.ApplyItemTemplateToSelectedItemProperty, true);
            // Columns are not generated from the items; the popup content comes from the
            // application resource MultiColumnPopupTemplate, looked up through FindTemplate.
            editor.SetValue(LookUpEdit.AutoPopulateColumnsProperty, false);
            editor.SetValue(LookUpEditBase.ImmediatePopupProperty, true);
            editor.SetValue(MultiColumnPickListEdit.NullableProperty, AllowNull(column));
            editor.SetValue(DevExpress.Xpf.Editors.BaseEdit.ValidateOnTextInputProperty, false);
            editor.SetValue(TextEdit.AllowSpinOnMouseWheelProperty, false);
            editor.SetValue(PopupBaseEdit.PopupContentTemplateProperty, FindTemplate("MultiColumnPopupTemplate"));

            return editor;
        }


        /// <summary>
        /// Item template for each selected entry in non-editable mode: a 1px dark gray border with
        /// light blue background, 1px padding and 3px rounded corners around a text block bound to
        /// the item's DisplayWhenSelected.
        /// </summary>
        private static DataTemplate PickListSelectedItemTemplate()
        {
            var staticResourceBorder = new FrameworkElementFactory(typeof(Border));
            staticResourceBorder.SetValue(Border.BorderBrushProperty, System.Windows.Media.Brushes.DarkGray);
            staticResourceBorder.SetValue(Border.BorderThicknessProperty, new System.Windows.Thickness(1));
            staticResourceBorder.SetValue(Border.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            staticResourceBorder.SetValue(Border.PaddingProperty, new System.Windows.Thickness(1));
            staticResourceBorder.SetValue(Border.CornerRadiusProperty, new System.Windows.CornerRadius(3));

            var staticResourceText = new FrameworkElementFactory(typeof(TextBlock));
            staticResourceText.SetValue(TextBlock.TextProperty, new Binding("DisplayWhenSelected"));

            staticResourceBorder.AppendChild(staticResourceText);
            return new DataTemplate
            {
                VisualTree =
                    staticResourceBorder
            };
        }

        /// <summary>
        /// Parameterless variant used by the single-column editor; its bindings keep their default
        /// update trigger, unlike the column overload used by the list box.
        /// </summary>
        private static ControlTemplate EditNonEditTemplate()
        {
            var template = new FrameworkElementFactory(typeof(ItemsControl));
            template.SetValue(UIElement.FocusableProperty, false);
            template.SetValue(ItemsControl.ItemsSourceProperty, new Binding("DisplayWhenSelectedItems"));
            template.SetValue(ItemsControl.ItemTemplateProperty, PickListSelectedItemTemplate());
            template.SetValue(ItemsControl.ItemsPanelProperty, GetWrapPanel());
            return new ControlTemplate { VisualTree = template };
        }

        /// <summary>
        /// Builds the single-column picker; the definition binds one-way from the row trait and the
        /// parameter only sets the item template selector.
        /// </summary>
        private FrameworkElementFactory SingleColumnPickList(MetaPropertyKey column, PickListDefinition definition)
        {
            var editor =
                    new FrameworkElementFactory(typeof(PickListEdit)) { Name = "PART_Editor" };
            editor.SetValue(System.Windows.FrameworkElement.MarginProperty, new System.Windows.Thickness(0));
            var bindingPath = column.ToMatrixPropertyTraitType<MatrixTraitType.PickListDefinition>().ToBindingPath();
            var binding = _dynaCreator.MakeOneWayTemplateBindingFor(bindingPath);

            editor.SetValue(PickListEdit.DefinitionProperty, binding);
            // Selections bind to the row's selection trait, which stores the chosen key as the value.
            editor.SetValue(PickListEdit.SelectedItemsSourceProperty, _dynaCreator.MakeTemplateBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.PickListSelection>().ToBindingPath()));
            editor.SetValue(PickListEdit.PickListMapperProperty, _pickListPropertyMapperFactory);
            editor.SetValue(PickListEdit.LocalizedStringsProperty, _localizedStrings);
            editor.SetValue(DevExpress.Xpf.Editors.ButtonEdit.IsTextEditableProperty, false);
            editor.SetValue(TextEditBase.TextWrappingProperty, TextWrapping.WrapWithOverflow);
            editor.SetValue(PickListEdit.IsDefaultEditorProperty, true);
            editor.SetValue(LookUpEditBase.SeparatorStringProperty, ";");
            editor.SetValue(TextEditBase.EditNonEditableTemplateProperty, EditNonEditTemplate());
            editor.SetValue(LookUpEditBase.ApplyItemTemplateToSelectedItemProperty, true);
            editor.SetValue(PickListEdit.NullableProperty, AllowNull(column));
            editor.SetValue(DevExpress.Xpf.Editors.BaseEdit.ValidateOnTextInputProperty, false);
            editor.SetValue(TextEdit.AllowSpinOnMouseWheelProperty, false);

            // A multi-select definition reaches this branch only through optional mode, since
            // GetPickList otherwise sends it to the list box editor.
            if (definition.AllowMultiSelect)
            {
                editor.SetValue(LookUpEditBase.ItemTemplateSelectorProperty, new MultiPickListEditItemTemplateSelector());
            }
            else
            {
                editor.SetValue(LookUpEditBase.ItemTemplateSelectorProperty, new SinglePickListEditItemTemplateSelector());
            }

            return editor;
        }

        /// <summary>
        /// Builds the read-only cell: a label named PART_Label whose text binds to the column's
        /// value path through a PickListValueConverter created from this column's definition, so
        /// each display factory carries its own converter instance. The text is vertically centred,
        /// snapped to device pixels and uses display-mode text formatting.
        /// </summary>
        public FrameworkElementFactory MakeDisplayForPickList(MetaPropertyKey column)
        {
            var lookupKey = string.Empty;
            var cdLookUp = column.GetColumnDescriptorLookupKey(lookupKey);
            var cd = _cdpm.GetColumnDescriptor(cdLookUp);

            var textBlock = new FrameworkElementFactory(typeof(TextBlock))
                            { Name = "PART_Label" };
            textBlock.SetValue(TextBlock.TextProperty, _dynaCreator.MakeBindingFor(column.ToBindingPath(), new PickListValueConverter(cd.PickListDefinition)));
            textBlock.SetValue(System.Windows.FrameworkElement.MarginProperty, new System.Windows.Thickness(0));
            textBlock.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Justify);
            textBlock.SetValue(TextOptions.TextFormattingModeProperty, TextFormattingMode.Display);
            textBlock.SetValue(UIElement.SnapsToDevicePixelsProperty, true);
            textBlock.SetValue(System.Windows.FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            return textBlock;
        }

        /// <summary>
        /// A missing descriptor yields false here; otherwise the descriptor's own IsPickList()
        /// decides.
        /// </summary>
        public bool IsPickList(MetaPropertyKey column)
        {
            var lookupKey = string.Empty;
            var cdLookUp = column.GetColumnDescriptorLookupKey(lookupKey);
            var cd = _cdpm.GetColumnDescriptor(cdLookUp);
            return cd != null ? cd.IsPickList() : false;
        }

        /// <summary>
        /// List box editor for non-optional multi-select lists: a bordered list with a 1px dark
        /// gray border that stretches vertically and shows a vertical scroll bar only when needed.
        /// Tab and Return are not accepted as text input, and on a form the definition object is
        /// set directly.
        /// </summary>
        private FrameworkElementFactory ListBoxPickList(MetaPropertyKey column, PickListDefinition definition, bool isForm)
        {
            var editor =
                    new FrameworkElementFactory(typeof(ListBoxPickListEdit)) { Name = "PART_Editor" };
            editor.SetValue(System.Windows.FrameworkElement.MarginProperty, new System.Windows.Thickness(0));
            editor.SetValue(BaseEdit.ShowBorderProperty, true);
            editor.SetValue(Border.BorderBrushProperty, new SolidColorBrush(Colors.DarkGray));
            editor.SetValue(Border.BorderThicknessProperty, new System.Windows.Thickness(1));

            editor.SetValue(ListBoxPickListEdit.SelectedItemsSourceProperty, _dynaCreator.MakeTemplateBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.PickListSelection>().ToBindingPath()));
            if (isForm)
            {
                editor.SetValue(ListBoxPickListEdit.DefinitionProperty, definition);
            }
            else
            {
                // Outside a form the definition binds one-time to the definition trait, as in
                // the other pickers.
                editor.SetValue(ListBoxPickListEdit.DefinitionProperty, _dynaCreator.MakeOneTimeTemplateBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.PickListDefinition>().ToBindingPath()));
            }
            editor.SetValue(TextEditBase.AcceptsTabProperty, false);
            editor.SetValue(TextEditBase.AcceptsReturnProperty, false);
            editor.SetValue(ListBoxPickListEdit.PickListMapperProperty, _pickListPropertyMapperFactory);
            editor.SetValue(ListBoxPickListEdit.LocalizedStringsProperty, _localizedStrings);
            editor.SetValue(TextEditBase.TextWrappingProperty, TextWrapping.WrapWithOverflow);
            editor.SetValue(ListBoxPickListEdit.IsDefaultEditorProperty, true);
            // Uses the column overload, whose chip bindings update on PropertyChanged.
            editor.SetValue(TextEditBase.EditNonEditableTemplateProperty, EditNonEditTemplate(column));
            editor.SetValue(LookUpEditBase.ApplyItemTemplateToSelectedItemProperty, true);
            editor.SetValue(ListBoxPickListEdit.NullableProperty, AllowNull(column));
            editor.SetValue(DevExpress.Xpf.Editors.BaseEdit.ValidateOnTextInputProperty, false);
            editor.SetValue(System.Windows.FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            editor.SetValue(ScrollViewer.CanContentScrollProperty, true);
            editor.SetValue(TextEdit.AllowSpinOnMouseWheelProperty, false);
            editor.SetValue(TextEditBase.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            // Item containers get a style that dims and disables items whose row has the disabled
            // trait set; see GetListBoxContainerStyle.
            editor.SetValue(ItemsControl.ItemContainerStyleProperty, GetListBoxContainerStyle(column));

            // Only the item template selector depends on the definition's multi-select flag; the
            // rest of the setup is the same for both.
            if (definition.AllowMultiSelect)
            {
                editor.SetValue(LookUpEditBase.ItemTemplateSelectorProperty, new MultiPickListEditItemTemplateSelector());
            }
            else
            {
                editor.SetValue(LookUpEditBase.ItemTemplateSelectorProperty, new SinglePickListEditItemTemplateSelector());
            }

            return editor;
        }

        /// <summary>
        /// Each item's hit-testing binds to BindingRow plus the disabled trait path through
        /// InverseBooleanConverter, resolved from DynaInputTokens.RelativeSource. Example: disabled
        /// trait true gives IsHitTestVisible false, the trigger sets Opacity to 0.5 and the item
        /// ignores the mouse; false leaves the item at full opacity and clickable.
        /// </summary>
        private static Style GetListBoxContainerStyle(MetaPropertyKey column)
        {
            var itemContainerStyle = new Style(typeof(ListBoxItem));

            var bindingPath = column.ToMatrixProperty().ToTraitType<MatrixTraitType.MatrixDisabled>().ToBindingPath();

            var converter = new Binding("BindingRow.{0}".FormatWith(bindingPath))
            {
                Converter = new InverseBooleanConverter(),
                RelativeSource = DynaInputTokens.RelativeSource
            };
            // The trigger watches the same property the setter binds, so dimming follows the bound
            // value without a second binding.
            var trigger = new Trigger { Property = UIElement.IsHitTestVisibleProperty, Value = false };
            trigger.Setters.Add(new Setter { Property = UIElement.OpacityProperty, Value = 0.5 });
            itemContainerStyle.Triggers.Add(trigger);
            itemContainerStyle.Setters.Add(new Setter { Property = UIElement.IsHitTestVisibleProperty, Value = converter });
            return itemContainerStyle;
        }

        /// <summary>
        /// Searches application-level resources by key; TryFindResource returns null rather than
        /// throwing when the key is absent.
        /// </summary>
        private static ControlTemplate FindTemplate(string resourceName) => System.Windows.Application.Current.TryFindResource(resourceName).As<ControlTemplate>();

        /// <summary>
        /// Answers from the same AllowMultiSelect flag that GetPickList and the editors use to
        /// choose the list box and the item template selector.
        /// </summary>
        public bool IsMultiPickList(MetaPropertyKey column)
        {
            var lookupKey = string.Empty;
            var cdLookUp = column.GetColumnDescriptorLookupKey(lookupKey);
            var cd = _cdpm.GetColumnDescriptor(cdLookUp);
            return cd.PickListDefinition.AllowMultiSelect;
        }

        /// <summary>
        /// Returns true whatever property is passed, so every editor built here gets Nullable set
        /// to true.
        /// </summary>
        private bool AllowNull(MetaPropertyKey property)
        {
            return true;
        }

        private ControlTemplate EditNonEditMultiColumnTemplate(MetaPropertyKey column)
        {
            throw new Exception($"Method [{nameof(EditNonEditMultiColumnTemplate)}] is obsolete.");
        }

        /// <summary>
        /// Column variant of the non-editable template: same chip layout as the parameterless one,
        /// but the items binding updates on PropertyChanged and the items control also has
        /// AcceptsTab and AcceptsReturn set to false.
        /// </summary>
        private ControlTemplate EditNonEditTemplate(MetaPropertyKey column)
        {
            var template = new FrameworkElementFactory(typeof(ItemsControl));
            template.SetValue(UIElement.FocusableProperty, false);
            template.SetValue(ItemsControl.ItemsSourceProperty, new Binding("DisplayWhenSelectedItems") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            template.SetValue(ItemsControl.ItemTemplateProperty, PickListSelectedItemTemplate(column));
            template.SetValue(ItemsControl.ItemsPanelProperty, GetWrapPanel());
            template.SetValue(TextEditBase.AcceptsTabProperty, false);
            template.SetValue(TextEditBase.AcceptsReturnProperty, false);

            return new ControlTemplate { VisualTree = template };
        }

        /// <summary>
        /// Shared panel so selected chips flow left to right and wrap onto new lines when the
        /// editor is too narrow.
        /// </summary>
        private static ItemsPanelTemplate GetWrapPanel()
        {
            var panel = new FrameworkElementFactory(typeof(WrapPanel));
            return new ItemsPanelTemplate { VisualTree = panel };
        }

        /// <summary>
        /// Same chip look as the parameterless PickListSelectedItemTemplate; here the text binding
        /// updates on PropertyChanged and the text block sets AcceptsTab and AcceptsReturn to
        /// false.
        /// </summary>
        private DataTemplate PickListSelectedItemTemplate(MetaPropertyKey column)
        {
            var staticResourceBorder = new FrameworkElementFactory(typeof(Border));
            staticResourceBorder.SetValue(Border.BorderBrushProperty, Brushes.DarkGray);
            staticResourceBorder.SetValue(Border.BorderThicknessProperty, new System.Windows.Thickness(1));
            staticResourceBorder.SetValue(Border.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            staticResourceBorder.SetValue(Border.PaddingProperty, new System.Windows.Thickness(1));
            staticResourceBorder.SetValue(Border.CornerRadiusProperty, new System.Windows.CornerRadius(3));
            var staticResourceText = new FrameworkElementFactory(typeof(TextBlock));
            const string displayWhenSelected = "DisplayWhenSelected";
            staticResourceText.SetValue(TextBlock.TextProperty,
                                        new Binding(displayWhenSelected) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            staticResourceText.SetValue(TextEditBase.AcceptsTabProperty, false);
            staticResourceText.SetValue(TextEditBase.AcceptsReturnProperty, false);
            staticResourceBorder.AppendChild(staticResourceText);
            return new DataTemplate { VisualTree = staticResourceBorder };
        }
    }
}
