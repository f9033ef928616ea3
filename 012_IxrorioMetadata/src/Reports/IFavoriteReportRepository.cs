/*
 * Repository for favorite reports that adds queries by report output id, by user profile, and by
 * the pair of both, including an existence check and a paired delete.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.Reports
{
    public interface IFavoriteReportRepository
        : IEntityRepository<FavoriteReport>, IDeleteRepository
    {
        FavoriteReport[] GetByReportFsoId(Guid reportFsoId);
        void DeleteByReportFsoIdAndUserProfileId(Guid reportFsoId, Guid userProfileId);
        bool CheckExistsByReportFsoIdAndUserProfileId(Guid reportFsoId, Guid userProfileId);
        FavoriteReport[] GetByUserProfileIdAndReportFsoIdNotNull(Guid userProfileId);
    }
}
