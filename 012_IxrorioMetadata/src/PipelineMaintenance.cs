/*
 * Adds to the partial PipelineMaintenance class nested in Wkmk a static AsMetaParentKey accessor
 * that returns its shared _parentKey field.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
	public partial class Wkmk
	{
		[Serializable]
		public partial class PipelineMaintenance
		{
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }

		}
	}
}
