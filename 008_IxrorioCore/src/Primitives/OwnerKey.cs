/*
 * Identifies an owner by its metadata parent key and an IdPair, both readonly. Equality and the
 * hash combine the two parts.
 */
using System;
using Meldemex.Core.Primitives;

namespace Ixrorio.Core.Primitives
{
	public class OwnerKey :
		IEquatable<OwnerKey>
	{
		private readonly MetaParentKey _metaParentKey;
		private readonly IdPair _ownerId;

		public OwnerKey(MetaParentKey metaParentKey, IdPair ownerId)
		{
			_metaParentKey = metaParentKey;
			_ownerId = ownerId;
		}

		public MetaParentKey MetaParentKey
		{
			get { return _metaParentKey; }
		}

		public IdPair OwnerId
		{
			get { return _ownerId; }
		}

		#region Impl of IEquatable<OwnerKey>

		public bool Equals(OwnerKey other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// The parent key is compared through object.Equals, so it may be null on both sides.
			return Equals(other._metaParentKey, _metaParentKey) && other._ownerId.Equals(_ownerId);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Exact type match, so an instance of a derived type is never equal.
			if (obj.GetType() != typeof(OwnerKey))
				return false;

			return Equals((OwnerKey)obj);
		}

		public override int GetHashCode()
		{
			// XOR ignores order; the parent key must be non-null or this throws.
			return 397 ^ _metaParentKey.GetHashCode() ^ _ownerId.GetHashCode();
		}

		public static bool operator ==(OwnerKey left, OwnerKey right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(OwnerKey left, OwnerKey right)
		{
			return !Equals(left, right);
		}

		#endregion
	}
}
