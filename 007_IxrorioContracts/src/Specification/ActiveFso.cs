/*
 * Identifies an active facility-specific output by a pair of GUIDs and gives it value equality.
 * Two separately built instances with the same pair compare equal through Equals or == and produce
 * the same hash.
 */
using System;

namespace Ixrorio.Contracts.Specification
{
    public class ActiveFso : IEquatable<ActiveFso>
    {
        public ActiveFso()
        {
        }

        public ActiveFso(Guid fsoiId, Guid fsoId)
        {
            FacilitySpecificOutputInstanceId = fsoiId;
            FacilitySpecificOutputId = fsoId;
        }

        public Guid FacilitySpecificOutputInstanceId { get; private set; }
        public Guid FacilitySpecificOutputId { get; private set; }

        public bool Equals(ActiveFso other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (!other.FacilitySpecificOutputInstanceId.Equals(FacilitySpecificOutputInstanceId)) return false;
            return other.FacilitySpecificOutputId.Equals(FacilitySpecificOutputId);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Only an exact ActiveFso passes this check, so this overload returns false for an
            // object of a derived type.
            if (obj.GetType() != typeof(ActiveFso)) return false;
            return Equals((ActiveFso) obj);
        }

        public override int GetHashCode()
        {
            // Both ids feed the hash, matching the two-field comparison in Equals, so equal
            // instances hash alike.
            return (FacilitySpecificOutputInstanceId.GetHashCode()*397) ^ FacilitySpecificOutputId.GetHashCode();
        }

        public static bool operator ==(ActiveFso left, ActiveFso right)
        {
            // Static object.Equals returns true for two nulls, false when only one side is null,
            // and otherwise calls the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(ActiveFso left, ActiveFso right)
        {
            return !Equals(left, right);
        }
    }
}
