/*
 * Declares one call that returns a sequence of Type objects for system options.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
    public interface ISystemOptionsTypeProvider
    {
        IEnumerable<Type> GetSystemOptionTypes();
    }
}
