/*
 * Links one external column name to an internal field key, with a flag marking it as a key
 * mapping.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Bridging
{
    public class JobColumnMappingData
    {
        #region Properties

        public string ExternalColumnName { get; set; }

        public MetaPropertyKey InternalFieldKey { get; set; }

        public bool IsKeyMapping { get; set; }

        #endregion
    }
}
