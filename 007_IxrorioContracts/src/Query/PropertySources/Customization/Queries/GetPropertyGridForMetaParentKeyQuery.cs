/*
 * Query message with a meta parent key held as a plain string, plus a layout id.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class GetPropertyGridForMetaParentKeyQuery
    {        
        public string MetaParentKey {get; set;}
        public Guid LayoutId { get; set; }
    }
}
