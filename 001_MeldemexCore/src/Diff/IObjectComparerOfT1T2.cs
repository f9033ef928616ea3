using System.Reflection;

namespace Meldemex.Core.Diff
{
    /// <summary>
    /// An object comparer class that allows comparing properties between two unrelated types.
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    public interface IObjectComparer<in T1, in T2>
    {
        /// <summary>
        /// Properties are compared between the two types.
        /// </summary>
        ObjectComparerResult Compare(T1 left, T2 right, bool deep = false, System.Func<PropertyInfo, bool> filter = null);
    }
}
