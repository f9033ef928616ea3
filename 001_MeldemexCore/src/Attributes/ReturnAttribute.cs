using System;

namespace Meldemex.Core.Attributes
{
    /// <summary>
    /// What a caller must do with a method's return value.
    /// </summary>
    [Flags]
    public enum ReturnFlags
    {
        /// <summary>The caller must keep or use the returned value.</summary>
        Required = 1
    }

    /// <summary>
    /// Marks a method whose return value carries the flags given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ReturnAttribute : Attribute
    {
        public ReturnAttribute(ReturnFlags flags)
        {
            Flags = flags;
        }

        public ReturnFlags Flags { get; private set; }
    }
}
