/*
 * Contract that looks up a system option by type name, for a user profile id that may be null.
 */
using System;

namespace Ixrorio.Core.SystemOptions {
    public interface ISystemOptionsProvider {
        ISystemOption GetOption(string optionTypeName, Guid? userProfileId);
    }
}
