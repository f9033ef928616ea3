/*
 * Declares loading of ISystemOption values for a user profile Guid that may be null.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.SystemOptions;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
    public interface ISystemOptionsLoader
    {
        IEnumerable<ISystemOption> LoadSystemOptions(Guid? userProfileId);
    }
}
