using System;

namespace Ixrorio.Core.Primitives
{
	/// <summary>
	/// Wraps an optional Guid so that keys compare by value, and two keys with no Id are equal.
	/// </summary>
	public class OptionalGuidKey :
		IEquatable<OptionalGuidKey>
	{
		public OptionalGuidKey(Guid? systemId)
		{
			Id = systemId;
		}

		public Guid? Id { get; private set; }

		#region Impl of IEquatable<OptionalGuidKey>

		public bool Equals(OptionalGuidKey other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Nullable Guid equality is true when both are null or both hold the same Guid.
			return other.Id.Equals(Id);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			if (obj.GetType() != typeof(OptionalGuidKey))
				return false;

			return Equals((OptionalGuidKey)obj);
		}

		public override int GetHashCode()
		{
			// A null Id hashes to 0, so this never throws.
			return Id.GetHashCode();
		}

		public static bool operator ==(OptionalGuidKey left, OptionalGuidKey right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(OptionalGuidKey left, OptionalGuidKey right)
		{
			return !Equals(left, right);
		}

		#endregion
	}
}
