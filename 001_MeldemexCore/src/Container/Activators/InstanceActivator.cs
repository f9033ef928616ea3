/*
 * Activator that returns the object given at construction, which may be null, as the same
 * reference on every activation. Equality requires the same registry key and an equal instance.
 * The stored hash mixes the key with the instance and is used only inside Equals, while
 * GetHashCode is derived from the instance alone.
 */
using System;

namespace Meldemex.Core.Container.Activators
{
	public class InstanceActivator : IActivator, IEquatable<InstanceActivator>
	{
		private readonly object instance;
		private readonly int hashcode;

		public InstanceActivator(RegistryKey key, object instance)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			Key = key;
			this.instance = instance;
			hashcode = Key.GetHashCode() ^
						(instance == null ? 0 : instance.GetHashCode()) ^ 232;
		}

		public RegistryKey Key { get; private set; }

		public ObjectInstanceCacheItem Activate(RegistryKey requestKey, IResolutionScope context)
		{
			// Every activation hands out this same reference; nothing is constructed.
			var inst = instance;
			var key = new ObjectInstanceCacheKey(requestKey, null, false, this);
			return new ObjectInstanceCacheItem(key, inst, false, true);
		}

		public bool Equals(InstanceActivator other)
		{
			if ((object)other == null)
			{
				return false;
			}

			if ((object)this == (object)other)
			{
				return true;
			}

			// Comparing the stored hashes first rejects most mismatches before the key and the
			// instance are compared.
			if (hashcode != other.hashcode)
			{
				return false;
			}

			if (!Key.Equals(other.Key))
			{
				return false;
			}

			if (instance == null && other.instance != null)
			{
				return false;
			}

			if (instance != null && other.instance == null)
			{
				return false;
			}

			if (instance == null && instance == null)
			{
				return true;
			}

			return instance.Equals(other.instance);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			return Equals(obj as InstanceActivator);
		}

		public override int GetHashCode()
		{
			// The key is ignored here, so activators holding the same instance under different
			// keys share one hash code but are still unequal.
			return (instance != null ? instance.GetHashCode() : 0) ^ 233;
		}

		public static bool operator ==(InstanceActivator left, InstanceActivator right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(InstanceActivator left, InstanceActivator right)
		{
			return !Equals(left, right);
		}

		public override string ToString()
		{
			// Shows the instance's runtime type name, or nothing after the colon when the instance
			// is null.
			return GetType().Name + ":" + (instance == null ? "" : instance.GetType().Name);
		}
	}
}
