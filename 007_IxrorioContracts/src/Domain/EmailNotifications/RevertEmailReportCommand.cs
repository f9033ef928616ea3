/*
 * Immutable revert request whose report Id is set only by the constructor.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
    public class RevertEmailReportCommand
    {
       public RevertEmailReportCommand(Guid id)
       {
           Id = id;
       }

       public Guid Id { get; private set; }
    }
}
