/*
 * Command carrying the Guid token that identifies a query to cancel.
 */
using System;

namespace Ixrorio.Contracts.Query.QueryCanceling
{
    public class CancelQueryCommand
    {
        public Guid CancelToken { get; set; }
    }
}
