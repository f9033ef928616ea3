/*
 * Records one move of an item under a new parent, with its row key and the outcome of the request.
 * MoveType, ItemId and NewParentId are readonly after construction, while RequestStatus and
 * RequestFailureCode change only through SetResultsOfRequest.
 */
using System;
using Ixrorio.Core.Primitives;
 
namespace Ixrorio.Contracts.Domain.DataModificationUtility
{
    public class DataModMoveAction
    {


        public MatrixRowKey RowKey { get; set; }

        public readonly DataModMoveType MoveType;
        public readonly Guid ItemId;
        public readonly Guid NewParentId;

        public DataModMoveRequestStatus RequestStatus { get; private set; }
        public DataModMoveRequestFailureCode RequestFailureCode { get; private set; }

        public DataModMoveAction(DataModMoveType moveType, Guid itemId, Guid newParentId, MatrixRowKey rowKey)
        {
            RowKey = rowKey;
            MoveType = moveType;
            ItemId = itemId;
            NewParentId = newParentId;
            RequestStatus = DataModMoveRequestStatus.NotRequested;
            // A new action starts as NotRequested, with the failure code set to
            // UnknownRequestFailure.
            RequestFailureCode = DataModMoveRequestFailureCode.UnknownRequestFailure;
        }

        /// <summary>
        /// Overwrites both values. Leaving out failure resets the code to UnknownRequestFailure, so
        /// an earlier code is not kept.
        /// </summary>
        public void SetResultsOfRequest(DataModMoveRequestStatus status, DataModMoveRequestFailureCode failure = DataModMoveRequestFailureCode.UnknownRequestFailure)
        {
            RequestStatus = status;
            RequestFailureCode = failure;
        }
    }
}
