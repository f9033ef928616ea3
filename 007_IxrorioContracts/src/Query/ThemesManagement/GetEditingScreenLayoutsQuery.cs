/*
 * Themes management query whose only data is a user id, passed to the constructor and read-only
 * afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.ThemesManagement
{
    public class GetEditingScreenLayoutsQuery : IThemesManagementQuery
    {
        public GetEditingScreenLayoutsQuery(Guid userId)
        {
            UserID = userId;
        }

        public Guid UserID { get; private set; }
    }
}
