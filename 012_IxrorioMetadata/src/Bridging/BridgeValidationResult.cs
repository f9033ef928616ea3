using System;

namespace Ixrorio.Metadata.Bridging
{
    /// <summary>
    /// One finding of IBridgeDefinitionValidator: its kind, the data item it is about (null for the
    /// definition itself), the column concerned when there is one, and a message.
    /// </summary>
    public class BridgeValidationResult
    {
        public BridgeValidationResult(BridgeValidationType type, Guid? dataItemId, string column, string message)
        {
            Type = type;
            DataItemId = dataItemId;
            Column = column;
            Message = message;
        }

        public BridgeValidationType Type { get; private set; }
        public Guid? DataItemId { get; private set; }
        public string Column { get; private set; }
        public string Message { get; private set; }
    }
}
