/*
 * Bootstraps the core from a set of assemblies and returns a freezable config container; the
 * callback receives an IConfigContainer so callers can apply overrides.
 */
using Meldemex.Core.Container;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace Ixrorio.Core.Bootstrapping {
    public interface IIxrorioCoreBootstrapper {

        IFreezableConfigContainer Initialize(IEnumerable<Assembly> assemblies, System.Action<IConfigContainer> configOverrides);
        /// <summary>
        /// Takes the same inputs as Initialize but delivers the container through a Task.
        /// </summary>
        Task<IFreezableConfigContainer> InitializeAsync(IEnumerable<Assembly> assemblies, System.Action<IConfigContainer> configOverrides);
    }
}
