/*
 * Grants menu access only when both the profile and the node are given, and then the profile's own
 * HasAccess flag decides for any node.
 */
namespace Ixrorio.DataViewer.Menu
{
    using Domain.Security;

    public class MenuAccessSecurityResolver : IMenuAccessSecurityResolver
    {
        public bool HasAccess(IUserProfileModel userProfile, MenuNodeId menuNodeId)
        {
            if (userProfile == null || menuNodeId == null)
            {
                return false;
            }

            return userProfile.HasAccess();
        }
    }
}
