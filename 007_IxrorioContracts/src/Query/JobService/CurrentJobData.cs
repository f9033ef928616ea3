/*
 * Snapshot of a current job, with direction, state and type held as strings, compared by value
 * through IEquatable, Equals, GetHashCode and the == and != operators. Equality uses Id,
 * ConfigurationId, the three strings, LastUpdate, UserProfileId and Suspended. Summary and
 * TriggerMethod are left out, so two records that differ only there compare equal.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;

namespace Ixrorio.Contracts.Query.JobService
{
    public class CurrentJobData : IEquatable<CurrentJobData>
    {
        public Guid Id { get; set; }

        public Guid? ConfigurationId { get; set; }

        public string JobDirection { get; set; }

        public string JobState { get; set; }

        public string JobType { get; set; }

        public DateTime LastUpdate { get; set; }

        public Guid? UserProfileId { get; set; }

        public virtual bool Suspended { get; set; }

        public string Summary { get; set; }

        public TriggerMethod TriggerMethod { get; set; }

        /// <summary>
        /// Ordinal string.Equals treats two null strings as equal; nullable Guid equality treats
        /// two nulls as equal, and null against a value as unequal.
        /// </summary>
        public bool Equals(CurrentJobData other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Id.Equals(other.Id) && ConfigurationId.Equals(other.ConfigurationId) && string.Equals(JobDirection, other.JobDirection) && string.Equals(JobState, other.JobState) && string.Equals(JobType, other.JobType) && LastUpdate.Equals(other.LastUpdate) && UserProfileId.Equals(other.UserProfileId) && Suspended.Equals(other.Suspended);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An argument whose runtime type is a subclass returns false, even when every compared
            // field matches.
            return obj.GetType() == typeof (CurrentJobData) && Equals((CurrentJobData) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the same eight fields that Equals compares, using multiply-by-397 and XOR.
                // The unchecked block lets overflow wrap instead of throwing, and a null string or
                // null UserProfileId contributes 0.
                int hashCode = Id.GetHashCode();
                hashCode = (hashCode*397) ^ ConfigurationId.GetHashCode();
                hashCode = (hashCode*397) ^ (JobDirection != null ? JobDirection.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (JobState != null ? JobState.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (JobType != null ? JobType.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ LastUpdate.GetHashCode();
                hashCode = (hashCode*397) ^ (UserProfileId.HasValue ? UserProfileId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ Suspended.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Calls static object.Equals, which returns true for two nulls and false for exactly one
        /// null; otherwise it calls the virtual Equals(object).
        /// </summary>
        public static bool operator ==(CurrentJobData left, CurrentJobData right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(CurrentJobData left, CurrentJobData right)
        {
            return !Equals(left, right);
        }
    }
}
