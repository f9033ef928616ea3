using System;

namespace Ixrorio.Core.Primitives
{
	/// <summary>
	/// Mutable twin of FacilityCode with a settable Token, compared by value and hashed safely when
	/// Token is null.
	/// </summary>
	public class FacilityCodeToken :
		IEquatable<FacilityCodeToken>
	{
		/// <summary>
		/// Changing Token changes the hash, so don't change it while the object is a dictionary key
		/// or set member.
		/// </summary>
		public string Token { get; set; }

		#region IEquatable Implementation

		public bool Equals(FacilityCodeToken other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Equals(other.Token, Token);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != typeof(FacilityCodeToken))
				return false;
			return Equals((FacilityCodeToken)obj);
		}

		public override int GetHashCode()
		{
			// A null Token hashes to 0, so a token with a null Token can still be hashed.
			return (Token != null ? Token.GetHashCode() : 0);
		}

		public static bool operator ==(FacilityCodeToken left, FacilityCodeToken right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(FacilityCodeToken left, FacilityCodeToken right)
		{
			return !Equals(left, right);
		}

		#endregion
	}
}
