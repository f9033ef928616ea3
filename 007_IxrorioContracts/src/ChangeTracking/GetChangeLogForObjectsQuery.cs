using System;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.ChangeTracking
{
    public class GetChangeLogForObjectsQuery
    {
        /// <summary>
        /// Selects inserts, updates and deletes together.
        /// </summary>
        public const ChangeLogOperation DefaultOperationMask = ChangeLogOperation.Insert | ChangeLogOperation.Update | ChangeLogOperation.Delete;

        /// <summary>
        /// This default is not applied by the constructor, so PageSize starts at 0 unless set.
        /// </summary>
        public const Int32 DefaultPageSize = 100;

        /// <summary>
        /// Only OperationMask gets a default; every other member keeps the value of its type.
        /// </summary>
        public GetChangeLogForObjectsQuery()
        {
            OperationMask = GetChangeLogForObjectsQuery.DefaultOperationMask;
        }

        public MatrixOwnerKey[] Keys { get; set; }

        public DateTimeOffset? BeginDate { get; set; }

        public DateTimeOffset? EndDate { get; set; }

        /// <summary>
        /// Corresponds to the <see cref="ChangeLogOperation"/> enumeration. Mask that determines the records of the results set based upon the operation performed.
        /// </summary>
        public ChangeLogOperation OperationMask { get; set; }

        /// <summary>
        /// Value to filter the return results by the username of who made the record change.
        /// 
        /// Supports exact match or wild card searches using the % character.
        /// Examples: myUsername, %SuperUser, SuperUser%
        /// </summary>
        public String ChangedByUsername { get; set; }

        public Int32 PageSize { get; set; }

        public Int32 PageIndex { get; set; }

        public override String ToString()
        {
            String formatter = "{0}: Keys= [{1}]; BeginDate = {2}; EndDate = {3}; OperationMask = {4}, ChangedByUsername = {5}, PageSize = {6}, PageIndex = {7}";
            String keyformatter = "{0}:|{1}|";
            String keyList = String.Empty;

            // With null Keys the log shows an empty list instead of throwing.
            if (this.Keys != null)
            {
                // Each key is written as Parent:|Id|, for example P:|5|.
                String[] keys = this.Keys.Select(s => keyformatter.FormatWith(s.Parent, s.Id)).ToArray();
                keyList = String.Join(", ", keys);
            }

            // A null BeginDate or EndDate is written as blank text.
            return formatter.FormatWith(this.GetType().Name, keyList, this.BeginDate, this.EndDate, this.OperationMask, this.ChangedByUsername, this.PageSize, this.PageIndex);
        }
    }
}
