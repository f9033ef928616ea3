/*
 * Lists why a move request can fail; NotSet is 0 and the rest count up implicitly from 1 in
 * declaration order.
 */
namespace Ixrorio.Core.Primitives
{
    public enum DataModMoveRequestFailureCode
    {
        NotSet = 0,
        ItemIdDoesNotExist,
        NewParentIdDoesNotExist,
        InspectionHasLinkedSubInspections,
        ExceptionOccurred,
        InspectionHasLinkedMaintenance,
        MaintenanceHasLinkedInspection,
        UnknownRequestFailure
    }
}
