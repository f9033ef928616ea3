/*
 * Produces a numeric format mask of (length - decimals - 1) '#' characters, one required '0', then
 * a dot and one '0' per decimal: length 5 with 2 decimals gives "##0.00".
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
  public class DecimalMask : IDecimalMask
  {
    public string Mask(decimal? length, decimal? decimals)
    {
      int allowance = 1;
      length = length ?? 0;
      decimals = decimals ?? 0;

      // Nulls count as zero, so length 0 returns an empty mask because no position is left for the
      // required '0'; the int casts truncate fractional inputs.
      if (length < 0 || decimals < 0 || length - decimals < 0 || (length - decimals - allowance) < 0)
      {
        return "";
      }

      var pre = new string('#', (int)(length - decimals - allowance)) + "0";
      string dot = decimals > 0 ? "." : "";
      string post = new string('0', (int)decimals);
      return pre + dot + post;
    }
  }
}
