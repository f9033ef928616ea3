/*
 * Anchor dates from Today through EndOfYear, numbered 0 to 4 by default.
 */
namespace Ixrorio.Core.Filters {
    public enum PointInTime {

        Today,

        BeginningOfMonth,

        EndOfMonth,

        BeginningOfYear,

        EndOfYear,
    }
}
