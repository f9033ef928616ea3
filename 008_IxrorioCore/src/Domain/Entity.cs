/*
 * Base for entities identified by a Guid Id, where an empty Id marks an object that has not yet
 * been assigned one. Two such transient objects are equal only when they are the same reference.
 * Otherwise, equality and hashing follow Id.
 */
namespace Ixrorio.Core.Domain
{
    using System;

    using Newtonsoft.Json;

    public abstract class Entity : IEntity, IEquatable<Entity>
    {
        private int? _knownHashCode;

        public virtual Guid Id { get; set; }

        public virtual bool Equals(Entity other)
        {
            if (other == null) return false;

            if (ReferenceEquals(this, other)) return true; // eq to Equals(object)

            // Two empty Ids never match here; same-reference equality is handled by the check
            // above.
            if (Equals(other.Id, Guid.Empty) && Equals(Id, Guid.Empty)) return false;

            return Equals(other.Id, Id);
        }

        public override int GetHashCode()
        {
            // A transient entity's reference hash is cached and kept even after an Id is assigned,
            // so its hash stays the same while it sits in a hashed collection.
            if (_knownHashCode.HasValue)
                return _knownHashCode.Value;

            var isTransientEntity = Equals(Id, Guid.Empty);
            if (isTransientEntity)
            {
                _knownHashCode = base.GetHashCode();
                return _knownHashCode.Value;
            }

            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Entity other))
                return false;

            var isTransient = Equals(other.Id, Guid.Empty);
            var isTransientThis = Equals(Id, Guid.Empty);
            if (isTransient && isTransientThis)
                return ReferenceEquals(other, this);

            return other.Id.Equals(Id);
        }
    }
}
