/*
 * Loads a DAT file into a DataViewerFile. It parses the frames, then reads pick lists, sort items
 * and the header from companion files of the same path. A missing pick-list or sort-items file
 * shows an error and returns null. A missing header only produces a warning, and loading continues
 * with a null Header. The warning is shown only when no debugger is attached.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Meldemex.Core.Enumeration;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Contracts.Metadata.MetaProperties.Types;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;

namespace Ixrorio.DataViewer.Screens.Strategies
{
	public class DatFileLoadingStrategy : IFileLoadingStrategy
	{
		private readonly IDatFileParser _datFileParser;
		private readonly IPickListDictionaryBuilder _pickListDictionaryBuilder;
		private readonly IDatSortItemsLoader _datSortItemsLoader;
		private readonly IHeaderFileLoader _headerFileLoader;
		private readonly IMessageBoxManager _messageBoxManager;
		private readonly ILocalizedStrings _localizedStrings;

		public DatFileLoadingStrategy(IDatFileParser datFileParser, 
			IPickListDictionaryBuilder pickListDictionaryBuilder, 
			IDatSortItemsLoader datSortItemsLoader, 
			IHeaderFileLoader headerFileLoader, 
			IMessageBoxManager messageBoxManager, 
			ILocalizedStrings localizedStrings)
		{
			_datFileParser = datFileParser;
			_pickListDictionaryBuilder = pickListDictionaryBuilder;
			_datSortItemsLoader = datSortItemsLoader;
			_headerFileLoader = headerFileLoader;
			_messageBoxManager = messageBoxManager;
			_localizedStrings = localizedStrings;
		}

		public bool CanHandle(string fileName)
		{
			// DatFileFormat decides from the file name alone whether the file is a DAT file.
			return DatFileFormat.FromFileName(fileName) == DatFileFormat.DAT;
		}

		public Contracts.DataViewer.DataViewerFile Load(string filePath)
		{
			// A null or empty path returns null without showing any message.
			if (string.IsNullOrEmpty(filePath))
			{
				return null;
			}
			// Frames are materialized once because both the pick-list builder and the returned
			// file use them.
			var frames = _datFileParser.ParseData(filePath).Frames.ToArray();
			IDictionary<string, PickListDefinitionData> pickListDict = null;
			try
			{
				pickListDict = _pickListDictionaryBuilder.ReadPickLists(filePath, frames);
			}
			catch (PickListFileMissingException)
			{
				_messageBoxManager.ShowError(_localizedStrings["error_on_missing_picklist_file"]
					.FormatWith(_pickListDictionaryBuilder.GetPickListFileName(filePath)));
				return null;
			}

			// The default is an empty array, so Sorts is non-null whenever a result is returned.
			var sorts = new string[0];
			try
			{
				sorts = _datSortItemsLoader.Load(filePath);
			}
			catch (SortItemsFileMissingException)
			{
				_messageBoxManager.ShowError(_localizedStrings["error_on_missing_sort_items_file"]
					.FormatWith(_pickListDictionaryBuilder.GetPickListFileName(filePath)));
				return null;
			}
			HeaderFileContent headerContent = null;
			try
			{
				headerContent = _headerFileLoader.Load(filePath);
			}
			catch (HeaderFileMissingException)
			{
				// A missing header file is not a failure; the load continues with a null Header.
				headerContent = null;
			}
			finally
			{
				// Because this is a finally block, the check runs after a successful load as well.
				// A header that loaded but reports IsLoaded false also triggers the warning.
				if (!Debugger.IsAttached)
				{
					if (headerContent == null || !headerContent.IsLoaded)
					{
						_messageBoxManager.ShowWarning(_localizedStrings["warn_on_missing_header_file"]
							.FormatWith(_headerFileLoader.GetHeaderFileName(filePath)));
					}
				}
			}
			// PickListCollection wraps the dictionary read from the pick-list file.
			return new DataViewerFile()
			{
				Frames = frames,
				PickListCollection = new PickListCollection(pickListDict),
				Header = headerContent,
				Sorts = sorts
			};
		}
	}
}
