/*
 * Names a single property, by its meta property key, whose field access is denied.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Security.Primitives
{
    public class FieldSecurityDenial
    {
        public MetaPropertyKey PropertyKey { get; set; }
    }
}
