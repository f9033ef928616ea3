/*
 * Immutable delete request whose report Id and IsNewReport flag are set only by the constructor.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
    public class DeleteEmailReportCommand
    {
        public DeleteEmailReportCommand(Guid id, bool isNewReport)
        {
            Id = id;
            IsNewReport = isNewReport;
        }

        public Guid Id { get; private set; }
        public bool IsNewReport { get; private set; }
    }
}
