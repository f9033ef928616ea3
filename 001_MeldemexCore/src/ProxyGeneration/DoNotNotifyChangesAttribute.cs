/*
 * Marker with no members; both notify interceptors skip setters of properties that carry it.
 */
using System;

namespace Meldemex.Core.ProxyGeneration
{
    public class DoNotNotifyChangesAttribute : Attribute
    {
    }
}
