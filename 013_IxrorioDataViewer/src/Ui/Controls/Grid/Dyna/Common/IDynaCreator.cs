/*
 * Shared helpers for building grid cells and headers. Several methods create WPF Bindings that
 * differ in binding mode (one way, one time, template or update), print cell styles, and a
 * column's header caption, tooltip, style and templates. Other methods answer column questions:
 * whether it is required, has a display value or is a GPS field.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Markup;
using Ixrorio.DataViewer.Ui.Core.Controls;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Controls.Input;
using Ixrorio.DataViewer.Ui.Core;
namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IDynaCreator
    {
        /// <summary>
        /// An int priority, which lets callers order several creators.
        /// </summary>
        int Priority { get; }
        /// <summary>
        /// The converter is optional and defaults to null, and the same holds for the other binding
        /// helpers that take one.
        /// </summary>
        Binding MakeBindingFor(string bindingPath, IValueConverter converter = null);
        Binding MakeUpdateTemplateBindingFor(string bindingPath);
        Binding MakeOneWayUpdateTemplateBindingFor(string bindingPath, IValueConverter converter = null);
        /// <summary>
        /// Only this helper also accepts a binding for the converter parameter.
        /// </summary>
        Binding MakeTemplateBindingFor(string bindingPath, IValueConverter converter = null, Binding converterParameterBinding = null);
        Binding MakeOneTimeTemplateBindingFor(string bindingPath, IValueConverter converter = null);
        Binding MakeOneWayTemplateBindingFor(string bindingPath, IValueConverter converter = null);
        Style MakeSimpleDisplayPrintCellStyle(MetaPropertyKey column);
        Style MakeListDisplayValuePrintCellStyle(MetaPropertyKey column);
        Style MakePrintCellStyle(MetaPropertyKey column, IValueConverter converter = null);
        string GetHeaderCaption(MetaPropertyKey column, string facilityCode);
        string GetHeaderToolTip(MetaPropertyKey column);
        Style GetHeaderStyle(MetaPropertyKey column);
        DataTemplate GetHeaderTemplate(MetaPropertyKey column, string facilityCode);
        /// <summary>
        /// The label template also needs an input builder specification.
        /// </summary>
        DataTemplate GetLabelTemplate(MetaPropertyKey column, DynaInputBuilderSpecification specification, string facilityCode);
        bool IsRequiredColumn(MetaPropertyKey column);
        bool HasDisplayValue(MetaPropertyKey column);
        bool IsGpsField(MetaPropertyKey column);
        IInputDescriptor InputDescriptor(MetaPropertyKey column);
        /// <summary>
        /// The binding prefix token that this creator uses.
        /// </summary>
        BaseBindingPrefix BaseBindingPrefixToken { get; }
    }
}
