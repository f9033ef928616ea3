/*
 * Value-equality key for an image owner that combines Parent and AttachedToId. Equals compares
 * Parent with case-sensitive string equality and AttachedToId with Guid equality. The == and !=
 * operators route through the same logic and treat two nulls as equal.
 */
using System;

namespace Ixrorio.Core.AttachedImages {
	public class AttachedImageOwnerKey : IEquatable<AttachedImageOwnerKey> {
		private readonly int _cachedHashCode;

		public AttachedImageOwnerKey(string parent, Guid attachedToId) {
			Parent = parent;
			AttachedToId = attachedToId;
			// Parent must not be null because its hash is taken here. The two XORs with 337
			// cancel, so the hash equals Parent's hash XOR the Guid's hash.
			_cachedHashCode = Parent.GetHashCode() ^ 337 ^ (attachedToId.GetHashCode() ^ 337);
		}
		public string Parent { get; }
		public Guid AttachedToId { get; }
		public bool Equals(AttachedImageOwnerKey other) {
			if (other is null) {
				return false;
			}
			if (ReferenceEquals(this, other)) {
				return true;
			}
			return Equals(other.Parent, Parent) && Equals(other.AttachedToId, AttachedToId);
		}
		public override bool Equals(object obj) {
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (!(obj is AttachedImageOwnerKey key)) {
				return false;
			}

			return Equals(key);
		}
		public override int GetHashCode() => _cachedHashCode;

		public static bool operator ==(AttachedImageOwnerKey left, AttachedImageOwnerKey right) {
			return Equals(left, right);
		}
		public static bool operator !=(AttachedImageOwnerKey left, AttachedImageOwnerKey right) {
			return !Equals(left, right);
		}

		public override string ToString() => $"{Parent} {AttachedToId}";
	}
}
