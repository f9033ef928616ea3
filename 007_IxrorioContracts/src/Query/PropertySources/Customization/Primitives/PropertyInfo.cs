/*
 * Describes a property's shape: virtual or entity flags, its CLR type, and optional length and
 * decimal counts.
 */
using System;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Primitives
{
    public class PropertyInfo
    {
        public bool IsVirtual { get; set; }

        public Type DataType { get; set; }

        public bool IsEntityProperty { get; set; }

        public int? Length { get; set; }

        public int? Decimals { get; set; }
    }
}
