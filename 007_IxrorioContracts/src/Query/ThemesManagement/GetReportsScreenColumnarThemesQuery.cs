/*
 * Themes management query whose only data is a user id, passed to the constructor and read-only
 * after that.
 */
using System;

namespace Ixrorio.Contracts.Query.ThemesManagement
{
    public class GetReportsScreenColumnarThemesQuery : IThemesManagementQuery
    {
        public GetReportsScreenColumnarThemesQuery(Guid userId)
        {
            UserID = userId;
        }

        public Guid UserID { get; private set; }
    }
}
