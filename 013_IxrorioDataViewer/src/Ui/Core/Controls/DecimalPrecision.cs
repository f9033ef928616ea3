/*
 * Read-only pair of a column's total size and decimal count, both nullable, handed to input
 * descriptors.
 */
namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public class DecimalPrecision
    {
        public decimal? Size { get; private set; }
        public decimal? Decimals { get; private set; }
        public DecimalPrecision(decimal? size, decimal? decimals)
        {
            Size = size;
            Decimals = decimals;
        }
    }
}
