/*
 * Typed form of the object comparer; because T is contravariant, a comparer for a base type also
 * serves derived types.
 */
using System.Reflection;

namespace Meldemex.Core.Diff
{
    public interface IObjectComparer<in T>
    {
        ObjectComparerResult Compare(T left, T right, bool deep = false, System.Func<PropertyInfo, bool> filter = null);
    }
}
