/*
 * Favorite list entry whose identity is only its FsoId, fixed at construction. Equality, hash code
 * and both operators all compare that one Guid.
 */
using System;

namespace Ixrorio.Contracts.Domain.Reports.Results
{
	public class ReportFavoriteListInfo : IEquatable<ReportFavoriteListInfo>
	{
		public ReportFavoriteListInfo(Guid fsoId)
		{
			FsoId = fsoId;
		}

		public Guid FsoId { get; private set; }

		public bool Equals(ReportFavoriteListInfo other)
		{
			if (ReferenceEquals(null, other))
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return other.FsoId.Equals(FsoId);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// The exact runtime type must match, so a subclass instance never equals a
			// ReportFavoriteListInfo.
			if (obj.GetType() != typeof(ReportFavoriteListInfo))
				return false;

			return Equals((ReportFavoriteListInfo)obj);
		}

		public override int GetHashCode()
		{
			return FsoId.GetHashCode();
		}

		public static bool operator ==(ReportFavoriteListInfo left, ReportFavoriteListInfo right)
		{
			// Static object.Equals returns true for two nulls and false for one null, then calls
			// the override; two entries built from the same Guid are equal.
			return Equals(left, right);
		}

		public static bool operator !=(ReportFavoriteListInfo left, ReportFavoriteListInfo right)
		{
			return !Equals(left, right);
		}
	}
}
