/*
 * Orders comma-separated strings by the integer at a 1-based position, which the constructor
 * requires to be at least 1. Empty strings, or strings with too few parts, compare equal to
 * anything.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.DataViewer.Screens.Viewer
{
  public class SortOrderComparer : IComparer<string>
  {
    private readonly int _index;

    public SortOrderComparer(int index)
    {
      if (index < 1)
        throw new ArgumentOutOfRangeException();

      _index = index;
    }

    public int Compare(string x, string y)
    {
      if (string.IsNullOrEmpty(x))
        return 0;
      if (string.IsNullOrEmpty(y))
        return 0;

      var xsp = x.Split(',');
      var ysp = y.Split(',');

      if (xsp.Length < _index || ysp.Length < _index)
        return 0;

      // Int32.Parse throws for a part that is not an integer. Example with index 2: "a,5" sorts
      // before "b,10" because 5 < 10.
      var xv = Int32.Parse(xsp[_index - 1]);
      var yv = Int32.Parse(ysp[_index - 1]);

      if (xv < yv)
        return -1;
      if (xv > yv)
        return 1;

      return 0;
    }
  }
}
