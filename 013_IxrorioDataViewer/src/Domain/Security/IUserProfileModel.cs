/*
 * Contract for a user profile that has a name, an active flag, an access check and dirty tracking.
 */
namespace Ixrorio.DataViewer.Domain.Security
{
    public interface IUserProfileModel
    {
        string UserName { get; set; }
        string DisplayName { get; set; }
        bool IsActive { get; set; }
        bool HasAccess();
        void Clean();
        bool IsDirty();
    }
}
