/*
 * Builds an edit mask string from a total length and a decimal count.
 */
namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public interface IDecimalMask
    {
        string Mask(decimal? length, decimal? decimals);
    }
}
