/*
 * Declares the Hierarchy parent key and seven property keys that share it, exposing the parent
 * through AsMetaParentKey.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class Hierarchy
        {
            /// <summary>
            /// Initialized before the seven keys below it because static initializers run in
            /// textual order; moved lower, it would be null when they are constructed.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("Hierarchy");

            public static readonly MetaPropertyKey FolderName = new MetaPropertyKey(_parentKey, "FolderName");
            public static readonly MetaPropertyKey HierarchyId = new MetaPropertyKey(_parentKey, "HierarchyId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey Level = new MetaPropertyKey(_parentKey, "Level");
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");
            public static readonly MetaPropertyKey RightOfWayId = new MetaPropertyKey(_parentKey, "RightOfWayId");
            public static readonly MetaPropertyKey Type = new MetaPropertyKey(_parentKey, "Type");

            /// <summary>
            /// Each call returns the same static reference.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
