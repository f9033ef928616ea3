/*
 * Container activator that produces its result by calling a factory delegate with the resolution
 * scope. Two activators are equal only when both the registry key and the delegate are equal. The
 * hash is computed once in the constructor from the key and the delegate.
 */
using System;

namespace Meldemex.Core.Container.Activators
{
	public class DelegateActivator : IActivator, IEquatable<DelegateActivator>
	{
		private readonly Func<IScope, object> expr;
		private readonly int hashcode;

		public DelegateActivator(RegistryKey key, Func<IScope, object> expr)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			Key = key;
			this.expr = expr;
			hashcode = Key.GetHashCode() ^ expr.GetHashCode() ^ 773;
		}

		public RegistryKey Key { get; private set; }

		public ObjectInstanceCacheItem Activate(RegistryKey requestKey, IResolutionScope context)
		{
			// The delegate runs on every Activate, so whether callers get a new object or the same
			// one is up to the delegate.
			var instance = expr(context);
			var key = new ObjectInstanceCacheKey(requestKey, null, false, this);
			return new ObjectInstanceCacheItem(key, instance, false, true);
		}

		public bool Equals(DelegateActivator other)
		{
			if ((object)other == null)
			{
				return false;
			}

			if ((object)this == (object)other)
			{
				return true;
			}

			// Comparing the cached hashes first rejects most mismatches cheaply; equal hashes
			// still go on to the key and delegate checks.
			if (hashcode != other.hashcode)
			{
				return false;
			}

			if (!Key.Equals(other.Key))
			{
				return false;
			}

			if (expr == null && other.expr != null)
			{
				return false;
			}

			if (expr != null && other.expr == null)
			{
				return false;
			}

			if (expr == null && other.expr == null)
			{
				return true;
			}

			// Delegate equality compares the target and the method, so two separately written
			// lambdas are not equal even when their bodies are the same.
			return expr.Equals(other.expr);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			return Equals(obj as DelegateActivator);
		}

		public override int GetHashCode()
		{
			return hashcode;
		}

		public static bool operator ==(DelegateActivator left, DelegateActivator right)
		{
			// This calls the static object.Equals, which handles null on either side before it
			// calls the overridden Equals.
			return Equals(left, right);
		}

		public static bool operator !=(DelegateActivator left, DelegateActivator right)
		{
			return !Equals(left, right);
		}

		public override string ToString()
		{
			return GetType().Name + ":" + expr;
		}
	}
}
