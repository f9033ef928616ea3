/*
 * Themes management query whose only data is a user id, passed to the constructor and read-only
 * afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.ThemesManagement
{
    public class GetAllegroScreenSortsQuery : IThemesManagementQuery
    {
        public GetAllegroScreenSortsQuery(Guid userId)
        {
            UserID = userId;
        }

        public Guid UserID { get; private set; }
    }
}
