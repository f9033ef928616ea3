/*
 * Maps each meta property key to a column index and its metadata. Values come from a
 * MaintenanceKeyMetaData, which must be non-null when passed to the constructor.
 */
using System;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.FieldComputer
{
	public class MaintenanceKeyMetaData
	{
		public string TableAlias { get; set; }
		public AddType DataType { get; set; }
		public int? Size { get; set; }
		public int? Decimals { get; set; }
	}

	public class OpenMaintenanceKeyMap
	{
		public readonly MetaPropertyKey MetaPropertyKey;
		public readonly int Index;
		public readonly string FieldNameInData;
		public readonly AddType DataType;
		public readonly int? Size;
		public readonly int? Decimals;
		public readonly string ThreeLetterAlias;

		public MetaParentKey ParentKey => MetaPropertyKey.ParentKey;

		public OpenMaintenanceKeyMap( MetaPropertyKey metaPropertyKey, int index, MaintenanceKeyMetaData metaData )
		{
			MetaPropertyKey = metaPropertyKey;
			Index = index;
			// Alias and property name are joined by an underscore, so alias "abc" and property
			// "Depth" give "abc_Depth".
			FieldNameInData = "{0}_{1}".FormatWith(metaData.TableAlias, metaPropertyKey.PropertyName);
			DataType = metaData.DataType;
			// A null Size or Decimals becomes 0, so these fields are never null after
			// construction.
			Size = metaData.Size ?? 0;
			Decimals = metaData.Decimals ?? 0;
			ThreeLetterAlias =  metaData.TableAlias;
		}
	}
}
