/*
 * Builds a decimal mask string from nullable length and decimals values.
 */
namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public interface IDecimalMask
    {
        string Mask(decimal? length, decimal? decimals);
    }
}
