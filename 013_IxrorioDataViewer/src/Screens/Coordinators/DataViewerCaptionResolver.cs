/*
 * Resolves a column header caption by trying three sources in turn: the column descriptor from the
 * descriptor provider, then a localized string keyed by the field name, then the field name itself
 * split into words. The first source that yields a caption wins.
 */
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition.Containers;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
	public class DataViewerCaptionResolver : IDataViewerCaptionResolver, IDynaColumnCaptionResolver
	{
		private readonly IColumnDescriptorProviderModel _columnDescriptorProviderModel;

		public DataViewerCaptionResolver(IColumnDescriptorModel[] columnDescriptors, ILocalizedStrings localizedStrings, IColumnDescriptorProviderModel columnDescriptorProviderModel)
		{
			_columnDescriptorProviderModel = columnDescriptorProviderModel;
			LocalizedStrings = localizedStrings;
		}

		private ILocalizedStrings LocalizedStrings { get; set; }

		public string GetHeaderCaption(ColumnDescriptorLookupKey key)
		{
			var columnDescriptor = _columnDescriptorProviderModel.GetColumnDescriptor(key);
			if (columnDescriptor != null)
			{
				return columnDescriptor.Caption;
			}
			// The lookup key is "caption_" followed by the field name run through
			// LowerCaseUnderscore. A result starting with "!!caption_" is treated as a missing
			// entry, so the code falls through to the last step.
			var caption = LocalizedStrings["caption_{0}".FormatWith(key.Field.LowerCaseUnderscore())];
			if (!caption.StartsWith("!!caption_"))
			{
				return caption;
			}

			// Last resort: the raw field name is split at capital letters and the pieces are
			// joined with single spaces.
			return key.Field.SplitOnCapitalLetters().Join(" ");
		}
	}
}
