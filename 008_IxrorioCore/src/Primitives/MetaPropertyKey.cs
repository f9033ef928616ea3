/*
 * Identifies a property by its parent key and property name, and equality needs both to match. It
 * is built directly, from a token, or by Json.NET through the marked constructor. It renders as
 * "Parent.Property" and converts back to a mutable token.
 */
using System;
using Meldemex.Core.Extensions;
using Newtonsoft.Json;

namespace Ixrorio.Core.Primitives
{

	public class MetaPropertyKey :
		IEquatable<MetaPropertyKey>
	{
		private readonly int _cachedHashCode;

		public string PropertyName { get; private set; }
		public MetaParentKey ParentKey { get; private set; }

		public const char ITEM_SEPARATOR = '|';
		public const char MEMBER_SEPARATOR = '.';

		/// <summary>
		/// The token's ParentName is wrapped in a new MetaParentKey, which needs it to be non-null.
		/// </summary>
		public MetaPropertyKey(MetaPropertyKeyToken token):
			this(new MetaParentKey(token.ParentName), token.PropertyName)
		{
			
		}

		/// <summary>
		/// JsonConstructor tells Json.NET to use this constructor, matching JSON properties to the
		/// parameter names parentKey and propertyName.
		/// </summary>
		[JsonConstructor]
		public MetaPropertyKey(MetaParentKey parentKey, string propertyName)
		{
			PropertyName = propertyName;
			ParentKey = parentKey;
			// * binds tighter than ^, so this is (name hash × 397) XOR parent hash. Both parts
			// must be non-null.
			_cachedHashCode = PropertyName.GetHashCode() * 397 ^ ParentKey.GetHashCode();
		}

		#region Equals

		public bool Equals(MetaPropertyKey other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Equals(other.PropertyName, PropertyName) && Equals(other.ParentKey, ParentKey);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			if (obj.GetType() != typeof(MetaPropertyKey))
				return false;

			return Equals((MetaPropertyKey)obj);
		}

		public override int GetHashCode()
		{
			return _cachedHashCode;
		}

		public static bool operator ==(MetaPropertyKey left, MetaPropertyKey right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(MetaPropertyKey left, MetaPropertyKey right)
		{
			return !Equals(left, right);
		}

		#endregion

		public override string ToString()
		{
			// ParentKey "Site" and PropertyName "Pump" give "Site.Pump".
			return $"{ParentKey}{MEMBER_SEPARATOR}{PropertyName}";
			
		}

		public MetaPropertyKeyToken ToMetaPropertyKeyToken()
		{
			// ?. gives a null ParentName when ParentKey is null.
			return new MetaPropertyKeyToken(){
				ParentName = ParentKey?.ParentName,
				PropertyName = PropertyName
			};
		}
	}
}
