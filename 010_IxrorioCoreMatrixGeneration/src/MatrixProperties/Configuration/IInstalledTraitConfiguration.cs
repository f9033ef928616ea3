/*
 * Returns the TraitTypeConfigModel entries that make up the installed trait configuration.
 */
using System.Collections.Generic;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
    public interface IInstalledTraitConfiguration
    {
        IEnumerable<TraitTypeConfigModel> GetConfigModels();
    }
}
