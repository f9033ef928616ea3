/*
 * Identifies a registration by plugin type and an optional name. A null pluginType throws
 * ArgumentNullException. The hash is computed once, and Equals checks it first, then the type,
 * then the name, with a null name matching only another null name.
 */
using System;

namespace Meldemex.Core.Container
{
	public class RegistryKey : IEquatable<RegistryKey>
	{
		private readonly int _hashCode;

		public string Name { get; private set; }
		public Type PluginType { get; private set; }

		public RegistryKey(string name, Type pluginType)
		{
			if (pluginType == null)
				throw new ArgumentNullException("pluginType");
			Name = name;
			PluginType = pluginType;
			_hashCode = GetHashCodeInternal();
		}

		public bool Equals(RegistryKey other)
		{
			if ((object)other == null)
				return false;
			if ((object)this == (object)other)
				return true;
			if (_hashCode != other._hashCode)
				return false;
			if (PluginType != other.PluginType)
				return false;
			if (Name == null && other.Name != null || Name != null && other.Name == null)
				return false;
			return (Name == null && other.Name == null) || Name.Equals(other.Name);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			return Equals(obj as RegistryKey);
		}

		public override int GetHashCode()
		{
			return _hashCode;
		}

		private int GetHashCodeInternal()
		{
			// Unnamed keys hash as the plain type hash. Named keys multiply the name hash by 397
			// and then XOR it with the type hash.
			return Name != null ? (Name.GetHashCode() * 397) ^ PluginType.GetHashCode() : PluginType.GetHashCode();
		}

		public static bool operator ==(RegistryKey left, RegistryKey right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(RegistryKey left, RegistryKey right)
		{
			return !Equals(left, right);
		}

		public override string ToString()
		{
			// An unnamed key prints the full type name followed by a trailing space.
			return (PluginType != null ? PluginType.FullName + " " : "") + Name;
		}
	}
}
