using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Dashboard
{
    /// <summary>
    /// Member names match the SQL ordering keywords.
    /// </summary>
    public enum DrilldownColumnSortOrder
    {
        /// <summary>
        /// Ascending order.
        /// </summary>
        ASC,

        /// <summary>
        /// Descending order
        /// </summary>
        DESC
    }

}
