/*
 * Themes-management query scoped to one user id, set by the constructor and read-only afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.ThemesManagement
{
    public class GetAllegroScreenLayoutsQuery : IThemesManagementQuery
    {
        public GetAllegroScreenLayoutsQuery(Guid userId)
        {
            UserID = userId;
        }

        public Guid UserID { get; private set; }
    }
}
