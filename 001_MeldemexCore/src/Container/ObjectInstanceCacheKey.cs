/*
 * Identifies a cached resolution by registry key, generic arguments, a get-all flag and an
 * optional activator. Both hash values are computed once in the constructor, so these members must
 * not change afterwards, and Equals compares the hashes first as a quick reject. Activators count
 * only when both keys carry one, and GetHashCode leaves them out, so keys that differ only in
 * whether they hold an activator compare equal.
 */
using System;
using Meldemex.Core.Container.Activators;

namespace Meldemex.Core.Container
{
	public class ObjectInstanceCacheKey : IEquatable<ObjectInstanceCacheKey>
	{
		private readonly int hashCode;
		/// <summary>
		/// This is hashCode with the activator's hash folded in, and it is compared only when both
		/// keys have an activator.
		/// </summary>
		private readonly int activatorHashCode;

		public RegistryKey Key { get; private set; }
		public Type[] GenericArgTypes { get; private set; }
		public bool GetAllRequest { get; private set; }
		public IActivator Activator { get; private set; }

		public ObjectInstanceCacheKey(RegistryKey key, Type[] genericArgTypes = null, bool getAllRequest = false, IActivator activator=null)
		{
			Key = key;
			GenericArgTypes = genericArgTypes;
			GetAllRequest = getAllRequest;
			Activator = activator;
			hashCode = GetHashCodeInternal();
			activatorHashCode = GetActivatorHashcode(hashCode);
		}

		public bool Equals(ObjectInstanceCacheKey other)
		{
			if ((object)other == null)
				return false;
			if ((object)this == (object)other)
				return true;
			if (hashCode != other.hashCode)
				return false;
			if (Activator != null
				&& other.Activator != null
				&& activatorHashCode != other.activatorHashCode)
				return false;
			if (Key.PluginType != other.Key.PluginType)
				return false;
			if (GenericArgTypes != null && other.GenericArgTypes == null || GenericArgTypes == null && other.GenericArgTypes != null)
				return false;
			if (GenericArgTypes != null && GenericArgTypes.Length > 0)
			{
				if (GenericArgTypes.Length != other.GenericArgTypes.Length)
					return false;
				for (var i = 0; i < GenericArgTypes.Length; i++)
					if (GenericArgTypes[i] != other.GenericArgTypes[i])
						return false;
			}
			if (GetAllRequest != other.GetAllRequest)
				return false;
			if (Activator != null && other.Activator != null && !Activator.Equals(other.Activator))
				return false;
			return true;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			return Equals(obj as ObjectInstanceCacheKey);
		}

		public override int GetHashCode()
		{
			return hashCode;
		}

		private int GetHashCodeInternal()
		{
			// Example: with arguments A and B the hash is Key hash ^ 397 ^ flag hash ^ A hash ^ B
			// hash. XOR ignores argument order, so Equals checks the order element by element.
			var hashcode = (Key.GetHashCode() ^ 397) ^ GetAllRequest.GetHashCode();
			if (GenericArgTypes == null || GenericArgTypes.Length == 0)
				return hashcode;
			for (var i = 0; i < GenericArgTypes.Length; i++)
				hashcode ^= GenericArgTypes[i].GetHashCode();
			return hashcode;
		}

		private int GetActivatorHashcode(int hashcode)
		{
			if (Activator != null)
				hashcode ^= Activator.GetHashCode();
			return hashcode;
		}

		public static bool operator ==(ObjectInstanceCacheKey left, ObjectInstanceCacheKey right)
		{
			// The static object.Equals handles nulls and reference identity before it calls the
			// override, so this operator does not recurse.
			return Equals(left, right);
		}

		public static bool operator !=(ObjectInstanceCacheKey left, ObjectInstanceCacheKey right)
		{
			return !Equals(left, right);
		}
	}
}
