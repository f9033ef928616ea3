using System.ComponentModel;

namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Category of a response status. Unnamed members take 1 and 2 in declaration order.
    /// </summary>
    public enum AiMessageStatusType
    {
        [Description("Unknown")]
        MS_TYPE_UNKNOWN = 0,
        [Description("Public")]
        MS_TYPE_PUBLIC,
        [Description("External")]
        MS_TYPE_EXTERNAL,
        /// <summary>
        /// The licence client's status types, numbered after the members above.
        /// </summary>
        [Description("Continue")]
        Continue,
        [Description("Ok")]
        Ok,
        [Description("Error")]
        Error,
    }
}
