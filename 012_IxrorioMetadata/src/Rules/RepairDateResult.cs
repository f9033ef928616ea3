/*
 * Collects per-date repair warnings; IsInvalid is true when any item exists. For an invalid
 * result, the constructor concatenates all item messages and takes the first item's key, while a
 * valid result leaves both unset.
 */
using System.Linq;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public class RepairDateResult
    {
        public RepairDateResultItem[] Errors { get; set; }
        public string WarningMessages { get; set; }

        public bool IsInvalid
        {
            get
            {
                return Errors.Any();
            }
        }

        public MetaPropertyKey PropertyKey { get; set; }

        public RepairDateResult(RepairDateResultItem[] errors)
        {
            Errors = errors;
            if (IsInvalid)
            {
                // SelectMany flattens each message into characters and Join rejoins them with no
                // separator, so the texts are simply concatenated. Items built by
                // AllRepairDatesValidator already end in a line break.
                var warningMessages = string.Join(string.Empty, errors.SelectMany(x => x.WarningMessages));
                WarningMessages = warningMessages;
                PropertyKey = errors.First().PropertyKey;
            }
           
        }
    }

    public class RepairDateResultItem
    {
        public string WarningMessages { get; set; }

        public MetaPropertyKey PropertyKey { get; set; }

        public RepairDateResultItem(string warningMessages, MetaPropertyKey propertyKey)
        {
            WarningMessages = warningMessages;
            PropertyKey = propertyKey;
        }
    }
}
