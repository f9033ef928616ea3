/*
 * Wraps a facility code string so that codes compare by value, case-sensitively, and can serve as
 * dictionary keys.
 */
using System;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.Primitives
{
	public class FacilityCode :
		IEquatable<FacilityCode>
	{
		public FacilityCode()
		{
			
		}
		/// <summary>
		/// A null code is rejected; the parameterless constructor leaves Token null.
		/// </summary>
		public FacilityCode(string code)
		{
			if (code == null) throw new ArgumentNullException("code");
			Token = code;
		}

		public string Token { get; private set; }

		#region Equality methods

		public bool Equals(FacilityCode other)
		{
			// This goes through the operator below to object.Equals, which tests for null without
			// calling back into this method.
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// String equality is ordinal and case-sensitive, so "AB" and "ab" differ.
			return Equals(other.Token, Token);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Exact type match, so an instance of a derived type is never equal.
			if (obj.GetType() != typeof(FacilityCode))
				return false;

			return Equals((FacilityCode)obj);
		}

		public override int GetHashCode()
		{
			return Token.GetHashCode();
		}

		/// <summary>
		/// object.Equals handles nulls, so two nulls are equal and one null is not.
		/// </summary>
		public static bool operator ==(FacilityCode left, FacilityCode right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(FacilityCode left, FacilityCode right)
		{
			return !Equals(left, right);
		}

		#endregion

		public override string ToString()
		{
			return Token;
		}
	}
}
