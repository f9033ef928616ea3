/*
 * Holds one plugin type's lifecycle, its activators and, for singletons, the resolved instance,
 * all guarded by a single lock. Transient registrations accept any number of distinct activators,
 * while every other lifecycle accepts one. A singleton counts as resolved only once a non-null
 * value is stored. The singleton-only methods throw InvalidOperationException for other
 * lifecycles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Activators;

namespace Meldemex.Core.Container
{
	public class PluginTypeRegistration
	{
		private object singletonValue;
		private readonly object syncRoot = new object();
		private readonly List<IActivator> activators = new List<IActivator>();

		public PluginTypeRegistration(RegistryKey key, Lifecycle lifecycle, IContainer container, params IActivator[] activators)
		{
			Key = key;
			Lifecycle = lifecycle;
			Container = container;
			IsGenericType = key.PluginType.IsGenericType;
			if (IsGenericType)
			{
				// GenericArguments stays null for non-generic plugin types.
				GenericArguments = key.PluginType.GetGenericArguments();
			}
			TryAddActivators(activators);
		}

		public RegistryKey Key { get; private set; }
		public Lifecycle Lifecycle { get; private set; }
		public IContainer Container { get; private set; }
		public bool IsGenericType { get; private set; }
		public Type[] GenericArguments { get; set; }

		public bool IsSingleton { get { return Lifecycle == Lifecycle.Singleton; } }
		public bool IsSingletonResolved
		{
			get
			{
				if (Lifecycle != Lifecycle.Singleton)
					return false;
				lock (syncRoot)
					return singletonValue != null;
			}
		}

		public object ResolvedSingleton
		{
			get
			{
				if (Lifecycle != Lifecycle.Singleton)
					return null;
				lock (syncRoot)
					return singletonValue;
			}
		}

		public IActivator[] Activators
		{
			get
			{
				// Returns a copy, so callers can enumerate it while activators are being added.
				lock (syncRoot)
					return activators.ToArray();
			}
		}

		public bool TryAddActivators(params IActivator[] activators)
		{
			if (activators == null || activators.Length == 0)
				return false;
			// 1) there is no way the singleton state for the container can be achieved without data race conditions until after we obtained the lock
			// 2) locking is expensive and this method is used many times for if/else logic
			// By taking advantage of domain logic we can mitigate the need to take a lock regardless of outcome.
			// A singleton can ONLY have 1 activator.
			if (IsSingleton && this.activators.Count > 0)
				return false;
			var added = new bool[activators.Length];
			lock (syncRoot)
			{
				// The loop stops once a non-transient registration holds one activator. Example: a
				// singleton with no activators, given (a, b), adds a and stops, which leaves added
				// as [true, false], so the method returns false even though a was stored.
				for (var i = 0; i < activators.Length && (Lifecycle == Lifecycle.Transient || this.activators.Count < 1); i++)
				{
					// Contains uses the activator's Equals, so a duplicate is skipped and its slot
					// stays false.
					var exists = this.activators.Contains(activators[i]);
					added[i] = !exists;
					if (!exists)
					{
						this.activators.Add(activators[i]);
					}
				}
			}

			return added.All(x => x);
		}

		public IActivator GetFirst()
		{
			IActivator result;
			lock (syncRoot)
				result = activators.First();
			return result;
		}

		public bool TrySetSingletonValue(object value)
		{
			if (Lifecycle != Lifecycle.Singleton)
			{
				throw new InvalidOperationException(
					string.Format("Invalid attempt to resolve and set a singleton value for a plugin registration not scoped as a singleton. [registration={0}]",
					Key));
			}

			lock (syncRoot)
			{
				// Only the first non-null value is kept, and storing null leaves the singleton
				// unresolved.
				if (singletonValue == null)
				{
					singletonValue = value;
					return true;
				}
			}

			return false;
		}

		public object GetOrAddSingletonValue(IActivator activator, Func<IActivator, object> valueprovider)
		{
			if (Lifecycle != Lifecycle.Singleton)
			{
				throw new InvalidOperationException(
					string.Format("Invalid attempt to resolve and set a singleton value for a plugin registration not scoped as a singleton. [registration={0}]",
					Key));
			}
			if (!activators.Contains(activator))
			{
				throw new InvalidOperationException("The activator supplied was not registered for this plugin.");
			}

			lock (syncRoot)
			{
				if (singletonValue == null)
				{
					// The provider runs inside the lock, so concurrent callers wait and all
					// receive the one stored value. A null result leaves the value unset, and the
					// next call runs the provider again.
					singletonValue = valueprovider(activator);
				}

				return singletonValue;
			}
		}

		public bool TryGetResolvedSingleton(out object value)
		{
			if (Lifecycle != Lifecycle.Singleton)
			{
				throw new InvalidOperationException(
					string.Format("Invalid attempt to resolve and set a singleton value for a plugin registration not scoped as a singleton. [registration={0}]",
					Key));
			}

			lock (syncRoot)
			{
				value = singletonValue;
				return singletonValue != null;
			}
		}
	}
}
