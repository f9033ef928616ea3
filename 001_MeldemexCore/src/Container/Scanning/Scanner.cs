/*
 * Registers the types of one assembly into a config container as directed by a ScanConfig. It
 * loads the assembly's types first and turns a type-load failure into an exception that lists
 * every loader message. When module loading is on, it applies container modules and registers
 * connection modules and module initializers. It then runs each convention over every type,
 * skipping types that carry ExcludeFromScanAttribute.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Meldemex.Core.Container.Scanning
{
	public class Scanner
	{
		/// <summary>
		/// Runs the config action first, then registers modules and initializers when asked, and
		/// then applies each convention to every type in the assembly. With no assembly named, the
		/// assembly that calls Scan is scanned.
		/// </summary>
		public void Scan(IConfigContainer container, Action<IScanConfig> action)
		{
			var scanConfig = new ScanConfig();
			// Set before the caller's action runs, so by default the scan targets the assembly
			// that calls Scan, and the action can override it.
			scanConfig.Assembly(Assembly.GetCallingAssembly());
			action(scanConfig);

			Type[] types;
			try
			{
				types = scanConfig.GetAssembly().GetTypes();
			}
			catch (Exception ex)
			{
				if (ex is ReflectionTypeLoadException)
				{
					var exceptions = (ex as ReflectionTypeLoadException).LoaderExceptions;
					var messages = string.Join(
						Environment.NewLine,
						exceptions.Select(x => x.Message)
					);

					// All loader messages are joined with one per line, so every type that failed
					// to load appears in the error.
					throw new AiException(ex, messages);
				}

				throw;
			}
			
			if (scanConfig.LoadModules)
			{
				// Only concrete reference types are considered as modules;
				// Activator.CreateInstance below also needs a public parameterless constructor and
				// throws without one.
				var concreteClasses = types.Where(
					x => x.IsValueType == false &&
						 x.IsInterface == false &&
                         x.IsAbstract == false
				).ToArray();

				var classesImplementingIContainerModule = concreteClasses.Where(
					x => typeof(IContainerModule).IsAssignableFrom(x)
				).ToArray();

				foreach (var implementedClass in classesImplementingIContainerModule)
				{
					if (TypeIsExcludedFromScan(implementedClass))
					{
						continue;
					}

					// Connection modules are registered as types instead of being created and
					// applied now; a default-connection module is also registered under that
					// second interface.
					if (typeof(IConnectionContainerModule).IsAssignableFrom(implementedClass))
					{
						container.Set(typeof(IConnectionContainerModule), implementedClass);
						if (typeof (IDefaultConnectionContainerModule).IsAssignableFrom(implementedClass))
						{
							container.Set(typeof(IDefaultConnectionContainerModule), implementedClass);
						}
						continue;
					}

					// Every other module is created right away and applies its configuration to
					// the container.
					var instance = (IContainerModule)Activator.CreateInstance(implementedClass);
					container.ConfigureWithModule(instance);
				}

				var classesImplementingIContainerModuleInitializer = concreteClasses.Where(
					x => typeof(IContainerModuleInitializer).IsAssignableFrom(x)
				).ToArray();

				foreach (var implementedClass in classesImplementingIContainerModuleInitializer)
				{
					if (TypeIsExcludedFromScan(implementedClass))
					{
						continue;
					}

					// An initializer is always registered under the base interface and, when it
					// implements them, also under the immutable and mutable interfaces, so one
					// type can appear under all three.
					container.Set(typeof (IContainerModuleInitializer), implementedClass);

					if (typeof (IImmutableContainerModuleInitializer).IsAssignableFrom(implementedClass))
					{
						container.Set(typeof(IImmutableContainerModuleInitializer), implementedClass);
					}

					if (typeof (IMutableContainerModuleInitializer).IsAssignableFrom(implementedClass))
					{
						container.Set(typeof (IMutableContainerModuleInitializer), implementedClass);
					}
				}
			}

			var conventions = scanConfig.GetConventions();
			foreach (var convention in conventions)
			{
				// Each convention gets a new config, so the rules of one convention cannot leak
				// into another.
				var config = new ConventionConfig();
				convention.Config(config);
				foreach (var type in types)
				{
					// A type is registered only when some include rule matches it, no exclude rule
					// matches it, and it lacks the exclusion attribute. With AddAllTypesOf<IFoo>,
					// for example, Foo : IFoo is registered and an unrelated Bar is skipped.
					var isConfiguredInclude = HasInclude(config, type);
					var isConfiguredExclude = HasExclude(config, type);
					
					if (isConfiguredInclude &&
						isConfiguredExclude == false &&
						TypeIsExcludedFromScan(type) == false)
					{
						convention.Convention.Register(container, type);
					}
				}
			}
		}

		private bool TypeIsExcludedFromScan(Type type)
		{
			// The attribute is looked up with inherit set to true.
			var customAttributes = type.GetCustomAttributes(typeof (ExcludeFromScanAttribute), true);
			return customAttributes.Any();
		}

		private bool HasExclude(ConventionConfig conventionConfig, Type type)
		{
			// Returns false when there are no exclude rules.
			var excludeWhens = conventionConfig.GetExcludeWhens();
			return excludeWhens.Any(
				x => x(type)
			);
		}

		private bool HasInclude(ConventionConfig conventionConfig, Type type)
		{
			// Returns false when there are no include rules, so a convention without any includes
			// registers nothing.
			var includeWhens = conventionConfig.GetIncludeWhens();
			return includeWhens.Any(
				x => x(type)
			);
		}
	}
}
