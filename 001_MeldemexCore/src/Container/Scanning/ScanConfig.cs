/*
 * Collects the settings for one scan: the target assembly, whether to look for modules, and an
 * ordered list of conventions. Each convention is paired with an action that fills its include and
 * exclude rules. Scanner reads these settings after the caller's configuration action has run, and
 * applies the conventions in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Meldemex.Core.Container.Scanning;

namespace Meldemex.Core.Container.Scanning
{
	public class ScanConfig : IScanConfig
	{
		public bool LoadModules { get; private set; }

		private readonly List<ConventionAndConfig> _conventions = new List<ConventionAndConfig>();
		private Assembly _assembly;

		public IEnumerable<ConventionAndConfig> GetConventions()
		{
			return _conventions;
		}

		public Assembly GetAssembly()
		{
			// When no assembly is set, the fallback is the assembly that called GetAssembly, not
			// the one that started the scan.
			return _assembly != null
					? _assembly
					: System.Reflection.Assembly.GetCallingAssembly();
		}

		public void TheCallingAssembly()
		{
			// Records the assembly whose code called this method, which is normally the code
			// inside the scan's configuration action.
			_assembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public void Assembly(Assembly assembly)
		{
			_assembly = assembly;
		}

		public void LookForModules()
		{
			LoadModules = true;
		}

		public void AddAllTypesOf<T>()
		{
			_conventions.Add(new ConventionAndConfig(
				new AllTypesOfConvention<T>(),
				c =>
				{
					// The include rule is added after any caller rules, and since Scanner skips
					// any type that matches an exclude rule, the caller's exclusions still take
					// effect.
					c.IncludeWhenAssignableTo<T>();
				}
			));
		}

		public void AddAllTypesOf<T>(Action<IConventionConfig> action)
		{
			_conventions.Add(
				new ConventionAndConfig(
					new AllTypesOfConvention<T>(),
					c =>
					{
						action(c);
						c.IncludeWhenAssignableTo<T>();
					}
				)
			);
		}

		public void WithDefaultConvention()
		{
			WithDefaultConvention(c =>
			{
				// Without a custom action, the default convention includes every type; with a
				// custom action only the caller's rules apply, so giving no include rule registers
				// nothing.
				c.IncludeWhen(x => true);
			});
		}

		public void WithDefaultConvention(Action<IConventionConfig> action)
		{
			_conventions.Add(
				new ConventionAndConfig(
					new DefaultConvention(),
					a => action(a)
				)
			);
		}

		public void WithConcreteTypeConvention(Action<IConventionConfig> action)
		{
			_conventions.Add(
				new ConventionAndConfig(
					new ConcreteTypeConvention(false),
					a => action(a)
				)
			);
		}

		public void WithConcreteSingletonTypeConvention(Action<IConventionConfig> action)
		{
			_conventions.Add(
				new ConventionAndConfig(
					new ConcreteTypeConvention(true),
					a => action(a)
				)
			);
		}

		/// <summary>
		/// The convention needs a parameterless constructor; each call adds a new instance of it.
		/// </summary>
		public void WithConvention<TConvention>(Action<IConventionConfig> action)
			where TConvention : IConvention, new()
		{
			_conventions.Add(
				new ConventionAndConfig(
					new TConvention(),
					a => action(a)
				)
			);
		}
	}
}
