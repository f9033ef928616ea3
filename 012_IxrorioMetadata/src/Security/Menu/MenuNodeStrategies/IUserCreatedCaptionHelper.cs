/*
 * Declares one bool test keyed by a fsoiId Guid.
 */
using System;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public interface IUserCreatedCaptionHelper
    {
        bool IsUserCreatedCaption(Guid fsoiId);
    }
}
