/*
 * Contract for starting the core from a set of assemblies, an action that applies configuration
 * overrides and a scan configuration for all assemblies. It returns a freezable config container,
 * either directly or as a task.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;

namespace Meldemex.Core.Bootstrap
{
	public interface IAiCoreBootstrapper
	{
		IFreezableConfigContainer Initialize(
			IEnumerable<Assembly> assemblies,
			Action<IConfigContainer> configOverrides,
			Action<IScanConfig> allAssembliesScanConfig
		);

		Task<IFreezableConfigContainer> InitializeAsync(
			IEnumerable<Assembly> assemblies,
			Action<IConfigContainer> configOverrides,
			Action<IScanConfig> allAssembliesScanConfig
		);
	}
}
