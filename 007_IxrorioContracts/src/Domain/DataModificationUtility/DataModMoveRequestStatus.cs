/*
 * Three move request statuses with explicit values 0, 1 and 2.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.DataModificationUtility
{
    public enum DataModMoveRequestStatus
    {
        NotRequested = 0,

        OK = 1,

        NotOK = 2
    }
}
