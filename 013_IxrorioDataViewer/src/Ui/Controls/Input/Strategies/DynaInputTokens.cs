/*
 * Binding path templates rooted at BindingRow, where each {0} takes a property or state name.
 * RelativeSource resolves to the first ancestor implementing IHaveBindingRow, which owns
 * BindingRow.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System.Windows.Data;

    public static class DynaInputTokens
    {
        public const string BindingPrefixToken = "BindingRow.{0}";
        public const string SkipStatusBindingPrefixToken = "BindingRow.RowState.SkipStatus.{0}";
        /// <summary>
        /// Takes no placeholder and binds the lock state directly.
        /// </summary>
        public const string IsLockedBindingToken = "BindingRow.RowState.IsLocked";
        public const string RelinkingRequiredToken = "BindingRow.RowState.RelinkingRequired.{0}";
        public const string RowStateBindingToken = "BindingRow.RowState.{0}";
        public static RelativeSource RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(IHaveBindingRow), 1);
    }
}
