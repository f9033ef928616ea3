/*
 * Reports, as a bool, whether a given UserProfileModel has telluric.
 */
namespace Ixrorio.Metadata.MetaPropertyServices
{
    using Core.Security;

    public interface IUserHasTelluricProvider
    {
        bool HasTelluric(UserProfileModel userProfileModel);
    }
}
