/*
 * Composite row key made of owner keys, with a lookup from parent name to owner key. Equality
 * compares the owner keys in order, and the hash is computed once at construction. The array is
 * stored as passed, so callers must not change it afterwards, or the hash, the lookup and equality
 * stop agreeing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.Primitives
{
	public class MatrixRowKey : IEquatable<MatrixRowKey>
	{
		/// <summary>
		/// Built from OwnerKeys in the constructor to give constant-time lookup by parent name.
		/// </summary>
		private readonly IDictionary<string, MatrixOwnerKey> _ownerKeyByParent;
		public MatrixOwnerKey[] OwnerKeys { get; private set; }

		private readonly int _cachedHashCode;

		public MatrixRowKey(MatrixOwnerKey[] ownerKeys)
		{
			OwnerKeys = ownerKeys;
			// ToDictionary throws ArgumentException when two owner keys share a parent, so each
			// parent may appear only once.
			_ownerKeyByParent = ownerKeys.ToDictionary(x => x.Parent);
			// The hash comes from the owner keys, seeded with 7 and this type's hash.
			_cachedHashCode = OwnerKeys.GenerateHashcode(7, typeof(MatrixRowKey).GetHashCode() ^ 7);
		}

		public override string ToString()
		{
			// Each owner key goes on its own line, joined by CRLF.
			return OwnerKeys.Select(x => x.ToString()).ToDelimitedString("\r\n");
		}

		public bool TryGetOwnerKeyFor(string parent, out MatrixOwnerKey value)
		{
			// Returns false and a null value for an unknown parent, where GetOwnerKeyFor would
			// throw.
			return _ownerKeyByParent.TryGetValue(parent, out value);
		}

		/// <summary>
		/// Throws IxrorioException instead of KeyNotFoundException when the parent is absent.
		/// </summary>
		public MatrixOwnerKey GetOwnerKeyFor(string parent)
		{
			MatrixOwnerKey returnVal;
			if (!_ownerKeyByParent.TryGetValue(parent, out returnVal))
				throw new IxrorioException("MatrixOwnerKey '" + parent + "' is not present.");

			return _ownerKeyByParent[parent];
		}

		public bool HasOwnerKeyWithParent(string parent)
		{
			return _ownerKeyByParent.ContainsKey(parent);
		}


		#region IEquatable Implementation

		public bool Equals(MatrixRowKey other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Order matters: the same owner keys in a different order are not equal, even though
			// every lookup by parent would agree.
			return OwnerKeys.SequenceEqual(other.OwnerKeys);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			if (obj.GetType() != typeof(MatrixRowKey))
				return false;

			return Equals((MatrixRowKey)obj);
		}

		public override int GetHashCode()
		{
			return _cachedHashCode;
		}

		public static bool operator ==(MatrixRowKey left, MatrixRowKey right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(MatrixRowKey left, MatrixRowKey right)
		{
			return !Equals(left, right);
		}

		#endregion
	}
}
