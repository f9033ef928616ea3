/*
 * Same shape as the screen layouts query: a themes-management query holding one constructor-set
 * user id.
 */
using System;

namespace Ixrorio.Contracts.Query.ThemesManagement
{
    public class GetReportsScreenFormThemesQuery:IThemesManagementQuery
    {
        public GetReportsScreenFormThemesQuery(Guid userId)
        {
            UserID = userId;
        }

        public Guid UserID { get; private set; }
    }

    
}
