/*
 * Key for a matrix owner made of a parent name and an IdPair, compared by both. The hash is
 * computed once in the constructor, so Parent must be non-null there and neither part may change
 * afterwards.
 */
using System;
using Meldemex.Core.Extensions;
using Meldemex.Core.Primitives;

namespace Ixrorio.Core.Primitives
{

	public class MatrixOwnerKey : IEquatable<MatrixOwnerKey>
	{
		public string Parent { get; private set; }
		public IdPair Id { get; private set; }
		private readonly int _cachedHashCode;

		public MatrixOwnerKey(string parent, IdPair id)
		{
			Parent = parent;
			Id = id;
			// The two XORs with 337 cancel out, leaving Parent's hash XOR Id's hash.
			_cachedHashCode = Parent.GetHashCode() ^ 337 ^ (Id.GetHashCode() ^ 337);
		}


		public bool Equals(MatrixOwnerKey other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(other.Parent, Parent) && Equals(other.Id, Id);
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Uses as, not an exact type check, so an instance of a derived type can compare
			// equal.
			var tObj = obj as MatrixOwnerKey;
			if (tObj == null) return false;
			return Equals(tObj);
		}

		public override int GetHashCode()
		{
			return _cachedHashCode;
		}

		public static bool operator ==(MatrixOwnerKey left, MatrixOwnerKey right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(MatrixOwnerKey left, MatrixOwnerKey right)
		{
			return !Equals(left, right);
		}

		public override string ToString()
		{
			// Parent and Id separated by a space.
			return "{0} {1}".FormatWith(Parent, Id);
		}
	}
}
