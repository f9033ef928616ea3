/*
 * Treats two pick-list items as equal when Key, Display, FilterData and IsDeprecated all match,
 * and hashes exactly those four fields.
 */
using System.Collections.Generic;

namespace Ixrorio.Core.PickLists
{
	public class PickListItemEqualityComparerUsingKeyAndDisplay : IEqualityComparer<PickListItem>
	{
		public bool Equals(PickListItem x, PickListItem y)
		{
			if (x == null && y != null) return false;
			if (x != null && y == null) return false;
			// Two nulls reach this line and compare as equal.
			if (ReferenceEquals(x, y)) return true;
			if (x.FilterData == null && y.FilterData != null) return false;
			if (x.FilterData != null && y.FilterData == null) return false;
			// A null Key or Display on x throws here; the null checks above cover only FilterData.
			if (x.FilterData == null && y.FilterData == null) return x.Key.Equals(y.Key) && x.Display.Equals(y.Display) && x.IsDeprecated.Equals(y.IsDeprecated);
			return x.Key.Equals(y.Key) && x.Display.Equals(y.Display) && x.FilterData.Equals(y.FilterData) && x.IsDeprecated.Equals(y.IsDeprecated);
		}

		public int GetHashCode(PickListItem obj)
		{
			// Combines the same four fields that Equals compares, by multiplying by 397 and
			// XOR-ing, so items that are equal get equal hashes.
			var hashCode = obj.IsDeprecated.GetHashCode();
			hashCode = (hashCode * 397) ^ (obj.Display != null ? obj.Display.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (obj.Key != null ? obj.Key.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (obj.FilterData != null ? obj.FilterData.GetHashCode() : 0);
			return hashCode;
		}
	}
}
