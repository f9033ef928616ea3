/*
 * Identifies a pick-list item's parent by parent name, property name and key. It gives value
 * equality, a matching hash and ==/!= operators, and converts to a MetaPropertyKey. The properties
 * are settable and all feed the hash, so changing one while the object is in a hashed collection
 * breaks lookups.
 */
using System;
using Ixrorio.Core.Primitives;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.PickLists
{
	public class PickListItemParent : IEquatable<PickListItemParent>
	{
		public PickListItemParent(string parentName, string propertyName, string key)
		{
			ParentName = parentName;
			PropertyName = propertyName;
			Key = key;
		}

		public string ParentName { get; set; }

		public string PropertyName { get; set; }

		public string Key { get; set; }

		public override string ToString()
		{
			return "{0} {1} {2}".FormatWith(ParentName, PropertyName, Key);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj)) return true;
			var other = obj as PickListItemParent;
			return Equals(other);
		}

		public bool Equals(PickListItemParent other)
		{
			if (ReferenceEquals(other, null)) return false;
			if (ReferenceEquals(this, other)) return true;
			// Key is compared with static Equals, which allows nulls. ParentName and PropertyName
			// on other must not be null.
			return Equals(other.Key, Key)
			       && other.ParentName.Equals(ParentName)
			       && other.PropertyName.Equals(PropertyName);
		}

		public override int GetHashCode()
		{
			// A null ParentName or PropertyName throws here; a null Key hashes to 0, matching Equals,
			// which tolerates a null Key.
			return (Key != null ? Key.GetHashCode() : 0)*397 ^
			       ParentName.GetHashCode()*397 ^
			       PropertyName.GetHashCode();
		}

		public static bool operator == (PickListItemParent first, PickListItemParent second)
		{
			// When either side is null, object.Equals decides, and it is true only when both are
			// null.
			if (ReferenceEquals(first, null) || ReferenceEquals(second, null)) return Equals(first, second);
			return first.Equals(second);
		}

		public static bool operator != (PickListItemParent first, PickListItemParent second)
		{
			if (first == null || second == null) return !Equals(first, second);
			return !first.Equals(second);
		}

		public MetaPropertyKey ToMetaPropertyKey()
		{
			// The result keeps the parent and property names but not Key.
			return new MetaPropertyKey(new MetaParentKey(ParentName), PropertyName);
		}
	}
}
