/*
 * Outgoing assignment of a survey to one user, with a create-from-template flag.
 */
using System;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
    public class Assignment
    {
        public Guid UserId { get; set; }

        public Boolean CanCreateNewFromTemplate { get; set; }
    }
}
