/*
 * Asks for the content of one compensation run by its id.
 */
using System;

namespace Ixrorio.Contracts.Domain.Telluric
{
    #region Query
    public class GetCompensationRunContentQuery
    {
        public Guid CompensationRunId { get; set; }
    }
    #endregion
}
