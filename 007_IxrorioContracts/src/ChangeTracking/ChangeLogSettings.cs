/*
 * Carries one change log setting: a Guid id, a property name and a value typed as Object.
 */
using System;

namespace Ixrorio.Contracts.ChangeTracking
{
    public class ChangeLogSettings
    {
        public Guid Id { get; set; }

        public String Property { get; set; }

        public Object Value { get; set; }
    }
}
