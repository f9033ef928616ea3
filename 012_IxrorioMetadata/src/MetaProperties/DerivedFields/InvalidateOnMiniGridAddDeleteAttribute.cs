using System;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Mark the meta property provides with this attribute if you want the fields
    /// to be invalidated within the context when the table mini grid data is changed (delete or add).
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class InvalidateOnMiniGridAddDeleteAttribute : System.Attribute
    { }
}
