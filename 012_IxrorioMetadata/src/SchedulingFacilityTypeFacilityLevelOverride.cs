/*
 * Gives this nested metadata class a way to return its parent key.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class SchedulingFacilityTypeFacilityLevelOverride
        {
        /// <summary>
        /// Returns the _parentKey field as is, without building a new key.
        /// </summary>
        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

    }
    }
    }
