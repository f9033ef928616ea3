/*
 * Reports a Guid? as new only when it is null; Guid.Empty still counts as existing.
 */
using System;

namespace Meldemex.Core.Primitives
{
    public static class GuidExtensions
    {
        public static bool IsNew(this Guid? value)
        {
            return value == null;
        }
    }
}
