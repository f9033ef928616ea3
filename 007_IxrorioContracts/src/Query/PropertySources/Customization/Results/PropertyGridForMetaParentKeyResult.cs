/*
 * Result holding the grid rows array as passed, with no null substitution and with a public
 * setter.
 */
using Ixrorio.Contracts.Query.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Results
{
    public class PropertyGridForMetaParentKeyResult
    {
        public PropertyGridForMetaParentKeyResult(MetaPropertyRow[] rows)
        {
            Rows = rows;
        }

        public MetaPropertyRow[] Rows { get; set; }
    }
}
