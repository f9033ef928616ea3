/*
 * Contract that decides whether a user profile may use the menu node with a given id.
 */
using Meldemex.Core.Container;
using Caliburn.Micro;

namespace Ixrorio.DataViewer.Menu
{
    public interface IMenuAccessSecurityResolver
    {
        bool HasAccess(Domain.Security.IUserProfileModel userProfile, MenuNodeId menuNodeId);
    }
}
