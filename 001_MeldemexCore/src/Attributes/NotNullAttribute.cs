using System;

namespace Meldemex.Core.Attributes
{
    /// <summary>
    /// Marks a parameter, property or field whose value must never be null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
