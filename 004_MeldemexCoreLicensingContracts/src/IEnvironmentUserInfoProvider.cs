/*
 * Abstracts reading the current user's name and domain as a UserInfo.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IEnvironmentUserInfoProvider
    {
        UserInfo GetUserInfo();
    }
}
