/*
 * Marker attributes with no members: two opt single properties in or out of dirty tracking, and
 * one marks a class; each is single-use and inherited.
 */
using System;

namespace Meldemex.Core.ProxyGeneration
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class TrackDirtyDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class DoNotTrackDirtyDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class TrackDirtyDataByDefaultAttribute : Attribute
    {
    }

}
