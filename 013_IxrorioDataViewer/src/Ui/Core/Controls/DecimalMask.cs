/*
 * Builds a numeric edit mask from a total length and a decimal count: '#' placeholders, one
 * mandatory '0' before the point, then one '0' per decimal; e.g. length 5 with decimals 2 gives
 * "##0.00".
 */
namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public class DecimalMask : IDecimalMask
    {
        public string Mask(decimal? length, decimal? decimals)
        {
            var firstFormatSpecialCharIndex = 1;
            length = length.GetValueOrDefault();
            decimals = decimals.GetValueOrDefault();
            if (length < 0 || decimals < 0)
            {
                return "";
            }

            // The mandatory integer digit takes one slot, so length 2 with decimals 2 returns an
            // empty mask; null inputs count as zero.
            if ((length - decimals - firstFormatSpecialCharIndex) < 0)
            {
                return "";
            }

            var inputLength = (int) (length - decimals - firstFormatSpecialCharIndex).Value;
            var maskPlaceholder = '#';
            var inputPattern = new string(maskPlaceholder, inputLength) + "0";
            var delimiter = decimals > 0 ? "." : "";

            var fractionalPattern = new string('0', (int) decimals.Value);
            var mask = $"{inputPattern}{delimiter}{fractionalPattern}";
            return mask;
        }
    }
}
