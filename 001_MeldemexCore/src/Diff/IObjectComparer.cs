/*
 * Compares two objects, optionally deeply and restricted by a property filter.
 */
using System.Reflection;

namespace Meldemex.Core.Diff
{
    public interface IObjectComparer
    {
        ObjectComparerResult Compare(object left, object right, bool deep = false, System.Func<PropertyInfo, bool> filter = null);
    }
}
