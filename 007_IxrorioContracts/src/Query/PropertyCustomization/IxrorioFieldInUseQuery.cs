/*
 * Asks whether one field, given as a meta property key, is in use.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertyCustomization
{
    public class IxrorioFieldInUseQuery
    {
        public MetaPropertyKey IxrorioField { get; set; }
    }
}
