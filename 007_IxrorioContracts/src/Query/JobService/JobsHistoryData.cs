/*
 * History record of one job, with direction, state and type held as strings, compared by value
 * through IEquatable, Equals, GetHashCode and the == and != operators. Equality uses eleven
 * fields: Id, ConfigurationId, the three strings, EnqueueTime, StartTime, LastUpdate, Duration,
 * Summary and UserProfileId. TriggerMethod is left out, so two records that differ only in how
 * they were triggered compare equal.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;

namespace Ixrorio.Contracts.Query.JobService
{
    public class JobsHistoryData : IEquatable<JobsHistoryData>
    {
        public Guid Id { get; set; }

        public Guid? ConfigurationId { get; set; }

        public string JobDirection { get; set; }

        public string JobState { get; set; }

        public string JobType { get; set; }

        public DateTime EnqueueTime { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime LastUpdate { get; set; }

        public TimeSpan Duration { get; set; }

        public string Summary { get; set; }

        public Guid? UserProfileId { get; set; }

        public TriggerMethod TriggerMethod { get; set; }

        public bool Equals(JobsHistoryData other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Ordinal string.Equals treats two null strings as equal; nullable Guid equality
            // treats two nulls as equal, and null against a value as unequal.
            return Id.Equals(other.Id) && ConfigurationId.Equals(other.ConfigurationId) && string.Equals(JobDirection, other.JobDirection) && string.Equals(JobState, other.JobState) && string.Equals(JobType, other.JobType) && EnqueueTime.Equals(other.EnqueueTime) && StartTime.Equals(other.StartTime) && LastUpdate.Equals(other.LastUpdate) && Duration.Equals(other.Duration) && string.Equals(Summary, other.Summary) && UserProfileId.Equals(other.UserProfileId);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An argument whose runtime type is a subclass returns false, even when every compared
            // field matches.
            return obj.GetType() == typeof (JobsHistoryData) && Equals((JobsHistoryData) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the same eleven fields that Equals compares, using multiply-by-397 and
                // XOR. The unchecked block lets overflow wrap instead of throwing, and a null
                // string or null UserProfileId contributes 0, so equal records always hash alike.
                int hashCode = Id.GetHashCode();
                hashCode = (hashCode*397) ^ ConfigurationId.GetHashCode();
                hashCode = (hashCode*397) ^ (JobDirection != null ? JobDirection.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (JobState != null ? JobState.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (JobType != null ? JobType.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ EnqueueTime.GetHashCode();
                hashCode = (hashCode*397) ^ StartTime.GetHashCode();
                hashCode = (hashCode*397) ^ LastUpdate.GetHashCode();
                hashCode = (hashCode*397) ^ Duration.GetHashCode();
                hashCode = (hashCode*397) ^ (Summary != null ? Summary.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (UserProfileId.HasValue ? UserProfileId.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// Calls static object.Equals, which returns true for two nulls and false for exactly one
        /// null; otherwise it calls the virtual Equals(object).
        /// </summary>
        public static bool operator ==(JobsHistoryData left, JobsHistoryData right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(JobsHistoryData left, JobsHistoryData right)
        {
            return !Equals(left, right);
        }
    }
}
