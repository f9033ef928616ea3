/*
 * Metadata describing one grid column: its caption, its data type as text and as a .NET Type, its
 * table, field and facility code, and its pick list details. Columns that carry a user-enabled
 * expression report HasUserEnabledExpression, and InvokeUserEnabledExpression evaluates that
 * expression against a grid row scope.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core;

namespace Ixrorio.DataViewer.Metadata
{
    public interface IColumnDescriptorModel
    {
        string Caption { get; }
        string DataType { get; }
        Type DotNetType();
        MetaPropertyKey MetaPropertyKey { get; }
        bool IsPickList();
        bool IsReadingType();
        PickListDefinition PickListDefinition { get; }
        string Table { get; }
        string Field { get; }
        string FacilityCode { get; }
        string UserEnabledExpression { get; }
        bool HasUserEnabledExpression { get; }
        /// <summary>
        /// The size is nullable, so a column may have no declared size.
        /// </summary>
        decimal? DataTypeSize { get; }
        /// <summary>
        /// This is the only settable member, so the expression caption can be assigned after the
        /// descriptor is built.
        /// </summary>
        string ExpressionCaption { get; set; }
        bool InvokeUserEnabledExpression(Meldemex.Core.Container.IGridRowExpressionScope scope);
    }
}
