/*
 * Anything identified by a read-only Guid Id.
 */
using System;

namespace Ixrorio.Core.Domain {
    public interface IEntity {
        Guid Id { get; }
    }
}
