/*
 * Units for the period fields; Minutes is zero and so the default.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public enum TimeUnits
    {
        Minutes, Hours, Days, Weeks, Months, Years
    }

}
