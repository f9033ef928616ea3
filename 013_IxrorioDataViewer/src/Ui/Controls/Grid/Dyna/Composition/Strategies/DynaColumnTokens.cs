/*
 * Binding path templates from a grid cell's row data into its binding row and row state.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Composition.Strategies
{
    public static class DynaColumnTokens
    {
        /// <summary>
        /// {0} is a format placeholder, so formatting with Value gives
        /// RowData.Row.BindingRow.Value.
        /// </summary>
        public const string BindingPrefixToken = "RowData.Row.BindingRow.{0}";
        public const string SkipStatusBindingPrefixToken = "RowData.Row.BindingRow.RowState.SkipStatus.{0}";
        public const string IsLockedBindingToken = "RowData.Row.BindingRow.RowState.IsLocked";
        public const string RelinkingRequiredToken = "RowData.Row.BindingRow.RowState.RelinkingRequired.{0}";
        public const string RowStateBindingToken = "RowData.Row.BindingRow.RowState.{0}";
    }
}
