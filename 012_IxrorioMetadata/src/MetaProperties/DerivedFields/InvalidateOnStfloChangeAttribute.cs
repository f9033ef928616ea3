using System;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Mark the meta property provides with this attribute if you want the fields
    /// to be invalidated within the STFLo context when the STFLo data is changed.
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class InvalidateOnStfloChangeAttribute : System.Attribute
    { }
}
