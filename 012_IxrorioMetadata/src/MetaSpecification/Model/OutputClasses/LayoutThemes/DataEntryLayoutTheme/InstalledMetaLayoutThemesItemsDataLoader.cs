/*
 * Lazily loads layout theme items: Initialize and GetMetaLayoutThemesItems both call
 * InitializeInner only while the items array is still null, and reuse it after that.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
	[ExcludeFromScan]

	public partial class InstalledMetaLayoutThemesItemsDataLoader : IInstalledMetaLayoutThemesItemsDataLoader
	{
		Dictionary<String, MetaLayoutThemesItem> lookup;
		MetaLayoutThemesItem[] items;


		public void Initialize()
		{
			// A non-null items array is the only mark that loading has run, so later calls skip
			// InitializeInner.
			if (this.items != null) return;
			this.InitializeInner();
		}

		  
		public MetaLayoutThemesItem[] GetMetaLayoutThemesItems()
		{
			if (this.items != null) return this.items;
			this.InitializeInner();
			return this.items;
		}

	}
}
