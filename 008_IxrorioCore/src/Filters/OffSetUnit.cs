/*
 * Unit for an offset, either days, months or years, numbered 0 to 2 by default.
 */
namespace Ixrorio.Core.Filters {
    public enum OffSetUnit {

        Days,

        Months,

        Years,
    }
}
