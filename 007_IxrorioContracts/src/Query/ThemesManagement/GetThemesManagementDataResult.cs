/*
 * Result pairing an array of user profiles with an array of theme management items. Both are
 * stored as passed and fixed by private setters, though their elements stay writable.
 */
using Ixrorio.Contracts.Query.Security;

namespace Ixrorio.Contracts.Query.ThemesManagement
{
    public class GetThemesManagementDataResult
    {
        public GetThemesManagementDataResult(UserProfileInfo[] allUsers,
            ThemeManagementDataItem[] themeManagementDataItems)
        {
            AllUsers = allUsers;
            ThemeManagementDataItems = themeManagementDataItems;
        }

        public UserProfileInfo[] AllUsers { get; private set; }

        public ThemeManagementDataItem[] ThemeManagementDataItems { get; private set; }
    }
}
