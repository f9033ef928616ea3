using System;

namespace Ixrorio.Core.Primitives
{
	/// <summary>
	/// Mutable counterpart of MetaParentKey with a settable ParentName. It allows null and hashes
	/// it safely.
	/// </summary>
	public class MetaParentKeyToken:
		IEquatable<MetaParentKeyToken>
	{
		/// <summary>
		/// Changing this changes the hash, so don't set it while the token is a key in a hashed
		/// collection.
		/// </summary>
		public string ParentName { get; set; }
		#region Equals

		public bool Equals(MetaParentKeyToken other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return string.Equals(ParentName, other.ParentName);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Compares against this instance's own runtime type, so both objects must be of
			// exactly the same type.
			if (obj.GetType() != GetType())
				return false;

			return Equals((MetaParentKeyToken)obj);
		}

		public override int GetHashCode()
		{
			// A null ParentName hashes to 0.
			return (ParentName != null ? ParentName.GetHashCode() : 0);
		}

		public static bool operator ==(MetaParentKeyToken left, MetaParentKeyToken right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(MetaParentKeyToken left, MetaParentKeyToken right)
		{
			return !Equals(left, right);
		}

		#endregion
	}
}
