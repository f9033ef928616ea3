/*
 * Holds one string callback for an audit run; null unless set.
 */
using System;

namespace Ixrorio.Contracts.Domain.DatabaseAudit
{
    public class DatabaseAuditorRunCommand
    {
        public Action<string> Callback { get; set; }
    }
}
