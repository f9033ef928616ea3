/*
 * Returns the favorite report list entries for one user id as a sequence.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.Reports.Results;

namespace Ixrorio.Metadata.Reports
{
    public interface IFavoriteReportsProvider
    {
        IEnumerable<ReportFavoriteListInfo> GetFavoriteReportsForUser(Guid userId);
    }
}
