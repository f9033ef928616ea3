/*
 * Four move kinds numbered 0 through 3 under a Flags attribute.
 */
using System;
using System.Linq.Expressions;

namespace Ixrorio.Contracts.Domain.DataModificationUtility
{
    [Flags()]
    public enum DataModMoveType
    {
        Facility = 0,

        SubFacility = 1,

        Maintenance = 2,

        Inspection = 3
    }
}
