/*
 * Command holding one settable MetaPropertyKey.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class DeleteDetailOnFieldsCommand
    {
        public MetaPropertyKey PropertyKey { get; set; }
    }
}
