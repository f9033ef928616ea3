/*
 * Custom attribute that carries a display Name and can be attached to members.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public class DisplayAttribute : Attribute
    {
        public string Name { get; set; }
    }
}
