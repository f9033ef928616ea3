/*
 * Maps a parent, property and attribute name to a .NET Type.
 */
namespace Ixrorio.Metadata.MetaPropertyServices
{
    using System;

    public interface IMetaPropertyTypeResolver
    {
        Type GetDotNetTypeFor(string parent, string property, string attribute);
    }
}
