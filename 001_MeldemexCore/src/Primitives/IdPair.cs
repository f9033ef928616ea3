using System;

namespace Meldemex.Core.Primitives
{
    public class IdPair : IEquatable<IdPair>
    {
        private readonly int _cachedHashCode;
        public static IdPair NewTransient()
        {
            return new IdPair(null, Guid.NewGuid());
        }
        public static IdPair FromSystemId(Guid systemId)
        {
            return new IdPair(systemId);
        }

        /// <summary>
        /// combination id (systemId + transientId) primary used for runtime objects id (objects can get saved to database).
        /// why? collections operations performance (contains, indexOf...etc), because i found out that Guid.Equals() is very slow
        /// to improve that perhaps the solution is to create a custom struct with optimized equality comparer or to use 2x int32 (4/4 bytes), etc...
        /// TransientId is set in constructors, so it can't be changed than all good (no need for mutable id).
        /// SystemId is used for select/update/delete and as global identifier across objects
        /// testing equality using SystemId may be a problem because TransientId is always set while SystemId may be null in case of runtime objects
        /// so when doing the prefered equality check using SystemId there should not be a problem (id always set) but when
        /// using collections it may use the wrong equality check mechanism so it is best that runtime objects do the equality check via TransientId (see "ID PAIR" in DomainSearchExtensionBase.cs)
        /// example: first access later modification of the objects on what the equality check is based is acceptable
        /// </summary>
        /// <param name="systemId"></param>
        /// <param name="transientId">IMPORTANT: add type specific id as def value, so it can get concat in primary key in runtime objects temp id space!</param>
        public IdPair(Guid? systemId, Guid? transientId = null)
        {
            SystemId = systemId;
            // Without a transient id, SystemId must be non-null or .Value throws. A persisted
            // object reuses its system id as its transient id.
            TransientId = transientId ?? SystemId.Value;
            // Both ids are immutable, so the hash is computed once; 397 is an odd prime that mixes
            // the two parts.
            _cachedHashCode = ((SystemId == null ? 0 : SystemId.Value.GetHashCode()) * 397) ^ TransientId.GetHashCode();
        }

        public Guid? SystemId { get; private set; }

        public Guid TransientId { get; private set; }

        public override string ToString()
        {
            return $"({TransientId}) / {SystemId}";
        }

        public bool Equals(IdPair other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Both ids must match, so a transient pair compares unequal to the same object's pair
            // after it gets a system id.
            if (other.SystemId.Equals(SystemId))
            {
                return other.TransientId.Equals(TransientId);
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type match, so subclasses never compare equal to an IdPair.
            if (obj.GetType() != typeof (IdPair))
            {
                return false;
            }

            return Equals((IdPair) obj);
        }

        public override int GetHashCode()
        {
            return _cachedHashCode;
        }

        public static bool operator ==(IdPair left, IdPair right)
        {
            return object.Equals(left, right);
        }

        public static bool operator !=(IdPair left, IdPair right)
        {
            return !object.Equals(left, right);
        }
    }
}
