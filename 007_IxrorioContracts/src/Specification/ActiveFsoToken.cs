/*
 * Mirrors ActiveFso as a type with public setters and the same two-GUID value equality, and
 * converts between the two. ToToken copies both ids into a new token and ToKey builds a new
 * ActiveFso from a token, so a round trip gives an instance equal to the starting one.
 */
using System;

namespace Ixrorio.Contracts.Specification
{
    public class ActiveFsoToken : IEquatable<ActiveFsoToken>
    {
        public bool Equals(ActiveFsoToken other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (!FacilitySpecificOutputInstanceId.Equals(other.FacilitySpecificOutputInstanceId)) return false;
            return FacilitySpecificOutputId.Equals(other.FacilitySpecificOutputId);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Compares runtime types, so a derived instance can equal only another instance of
            // that same type.
            if (obj.GetType() != GetType()) return false;
            return Equals((ActiveFsoToken) obj);
        }

        public override int GetHashCode()
        {
            return (FacilitySpecificOutputInstanceId.GetHashCode()*397) ^ FacilitySpecificOutputId.GetHashCode();
        }

        public static bool operator ==(ActiveFsoToken left, ActiveFsoToken right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ActiveFsoToken left, ActiveFsoToken right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// The ids are settable and feed the hash, so changing them while a token is a dictionary
        /// key leaves that entry unreachable.
        /// </summary>
        public Guid FacilitySpecificOutputInstanceId { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
    }

    public static class ActiveFsoExtensions
    {
        /// <summary>
        /// A null value throws NullReferenceException at the first property read, because extension
        /// methods accept a null receiver.
        /// </summary>
        public static ActiveFsoToken ToToken(this ActiveFso value)
        {
            return new ActiveFsoToken
            {
                FacilitySpecificOutputId = value.FacilitySpecificOutputId,
                FacilitySpecificOutputInstanceId = value.FacilitySpecificOutputInstanceId
            };
        }

        public static ActiveFso ToKey(this ActiveFsoToken value)
        {
            return new ActiveFso(value.FacilitySpecificOutputInstanceId, value.FacilitySpecificOutputId);
        }
    }
}
