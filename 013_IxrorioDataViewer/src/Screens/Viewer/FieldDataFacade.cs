/*
 * Loads the frames of a dat file, splits them into data frames and template frames, and prepares
 * them for a viewer grid. Construction runs in a fixed order: test-point detail prompts are moved
 * to the "MP" code, facility types are derived from prompt codes, and derived sub-facility prompts
 * are inserted into the frames. Only after that are the prompt list, the id dictionary and the
 * column descriptors built, so they include the inserted prompts. Column, page and property-type
 * queries map a sub-facility to its parent's frames and cache the results per facility code and
 * record type. Edits rebuild the reading and maintenance views, and Save normalises the frames
 * before passing them with the template frames to the save controller.
 */
using Meldemex.Core;
using Meldemex.Core.Collections;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;
using Meldemex.Core.Services;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Contracts.Metadata.MetaProperties.Types;
using Ixrorio.Core;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Core.Dsl.Compiler;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ViewRecordType = Ixrorio.DataViewer.Screens.Viewer.ViewRecordType;

namespace Ixrorio.DataViewer.Screens.Viewer
{
	/// <summary>
	/// Holds one loaded dat file and answers every grid query from the same in-memory frame and
	/// prompt objects. Updates, saves and the constructor's expansion all change those objects in
	/// place, so every view built from them sees the changes.
	/// </summary>
	public class FieldDataFacade : IFieldDataFacade
	{
		#region Fields

		private readonly DatFileContent _content;
		private readonly ICurrentDateTime _currentDateTime;
		private readonly ILocalizedStrings _localizedStrings;
		/// <summary>
		/// Non-template frames from the file. The same arrays are shared with the reading and
		/// maintenance views and with Save.
		/// </summary>
		private readonly FieldComputerFrame[] _allFrames;
		/// <summary>
		/// Template frames: every file frame that is not in _allFrames. They are only read to look
		/// up pick-list names, and are written back unchanged on Save.
		/// </summary>
		private readonly FieldComputerFrame[] _ixrorioTemplateFrames;
		/// <summary>
		/// Rebuilt by UpdateFrame, which is why this field and _readingFrames are not readonly.
		/// </summary>
		private MaintenanceFrames _maintenanceFrames;
		private ReadingFrames _readingFrames;
		/// <summary>
		/// Stays null when the file has no history frames. GetInternalReadingsForColumns and
		/// HasHistoryRecords both check for that case.
		/// </summary>
		private ReadingFrames _historyReadingFrames;
		private readonly FieldComputerFrame[] _allHistoryFrames;

		private readonly IDatFileSaveController _datFileSaveController;
		private readonly IDataViewerExpressionCompiler _runtimeExpressionCompiler;
		private readonly IColumnDescriptorProviderModel _cdpm;
		private readonly IColumnDescriptorProviderModelConfig _cdpmConfig;
		private readonly IStrategyChooser<IColumnExtractionStrategy> _columnExtractionStrategyChooser;
		private readonly IStrategyChooser<IFieldComputerReadingDataExtractor> _dataExtractorChooser;
		private readonly IDictionary<string, PickListDefinition> _pickLists;
		private readonly string[] _sorts;
		/// <summary>
		/// Flat list of every prompt in _allFrames, taken after sub-facility expansion. UpdateFrame
		/// and ResetFramePageNumbers change these prompt objects directly.
		/// </summary>
		private readonly FieldComputerPromptData[] _fieldComputerPromptDatas;
		private readonly IColumnDescriptorModel[] _buildColumnDescriptorProvider;
		/// <summary>
		/// Prompts keyed by Id for IsRequiredField and MinMaxRangeValues. ToDictionary throws
		/// during construction if two prompts share an Id.
		/// </summary>
		private readonly Dictionary<Guid, FieldComputerPromptData> _fieldComputerPromptDictionary;

		public int Version { get; private set; }
		public IDictionary<string, PageViewModel[]> PageViewModelsByFacilityCode { get; private set; }

		/// <summary>
		/// Extracted columns per facility code and record type. The entry is filled on the first
		/// GetColumns call and reused after that; nothing in this class removes it.
		/// </summary>
		private readonly TwoDimHashtable<string, ViewRecordType, MatrixProperty[]> _facilityTypeColumns =
		new TwoDimHashtable<string, ViewRecordType, MatrixProperty[]>();

		private readonly TwoDimHashtable<string, ViewRecordType, IDictionary<MatrixProperty, Type>> _facilityPropertyTypes =
		new TwoDimHashtable<string, ViewRecordType, IDictionary<MatrixProperty, Type>>();

		/// <summary>
		/// Same as _facilityTypeColumns with the page number as a third key, filled by
		/// GetPageColumns.
		/// </summary>
		private readonly ThreeDimHashtable<string, ViewRecordType, int, MatrixProperty[]> _pagedFacilityTypeColumns =
		new ThreeDimHashtable<string, ViewRecordType, int, MatrixProperty[]>();

		private readonly ThreeDimHashtable<string, ViewRecordType, int, IDictionary<MatrixProperty, Type>> _pagedFacilityPropertyTypes =
		new ThreeDimHashtable<string, ViewRecordType, int, IDictionary<MatrixProperty, Type>>();

		/// <summary>
		/// Pick-list name resolved for each prompt lookup key. The first value stored for a key is
		/// returned for every later prompt with that key.
		/// </summary>
		private readonly Dictionary<FieldPromptLookupKey, string> _fieldPromptLookupPickListNameCache =
		new Dictionary<FieldPromptLookupKey, string>();

		/// <summary>
		/// Column orders set through SetColumns. GetColumns checks these before the extracted
		/// columns, and ResetColumns removes them.
		/// </summary>
		private TwoDimHashtable<string, ViewRecordType, MatrixProperty[]> OrderedColumnDescriptor { get; }

		private ThreeDimHashtable<string, ViewRecordType, int, MatrixProperty[]> OrderedPageColumnDescriptor { get; }

		#endregion Fields

		#region Ctor

		/// <summary>
		/// Dependencies are injected and the file content is processed at once, so a facade is
		/// ready to query as soon as it is constructed.
		/// </summary>
		public FieldDataFacade(
			DatFileContent content,
			ICurrentDateTime currentDateTime,
			ILocalizedStrings localizedStrings,
			IDatFileSaveController datFileSaveController,
			IDataViewerExpressionCompiler runtimeExpressionCompiler,
			IColumnDescriptorProviderModel cdpm,
			IColumnDescriptorProviderModelConfig cdpmConfig,
			IStrategyChooser<IColumnExtractionStrategy> columnExtractionStrategyChooser,
			IStrategyChooser<IFieldComputerReadingDataExtractor> dataExtractorChooser
		)
		{
			Version = content.GetDatFileVersion();
			_content = content;
			_currentDateTime = currentDateTime;
			_localizedStrings = localizedStrings;
			_datFileSaveController = datFileSaveController;
			_runtimeExpressionCompiler = runtimeExpressionCompiler;
			_cdpm = cdpm;
			_cdpmConfig = cdpmConfig;
			OrderedColumnDescriptor = new TwoDimHashtable<string, ViewRecordType, MatrixProperty[]>();
			OrderedPageColumnDescriptor = new ThreeDimHashtable<string, ViewRecordType, int, MatrixProperty[]>();
			// The column descriptor provider is cleared before this facade sets new descriptors at
			// the end of the constructor, so descriptors from a previously loaded file are not
			// kept.
			_cdpm.ClearCache();
			_columnExtractionStrategyChooser = columnExtractionStrategyChooser;
			_dataExtractorChooser = dataExtractorChooser;
			// Test-point detail prompts must be moved to "MP" before GetFacilityTypes runs,
			// because facility types are taken from prompt facility codes. Without this step "MP"
			// would not appear as a sub-facility.
			_allFrames = FixTestPointDetailFrameData(content.Frames.Where(f => !f.IsTemplate).ToArray());
			// Except compares the frame objects themselves, so this keeps the template frames and
			// drops duplicates.
			_ixrorioTemplateFrames = FixTestPointDetailFrameData(content.Frames.Except(_allFrames).ToArray());
			// Must be set before ExpandToIncludeSubFacilityNames, which reads FacilityTypes to
			// find the sub-facilities and their parents.
			FacilityTypes = GetFacilityTypes(_allFrames);
			// The inserted prompts must exist before the reading and maintenance views are built a
			// few lines later, or the views would not contain them.
			ExpandToIncludeSubFacilityNames(_allFrames);
			_allFrames.ExpandToIncludeInspectionDate();
			_allFrames.ExpandToIncludeRepairFoundDate();
			_maintenanceFrames = new MaintenanceFrames(_allFrames, _dataExtractorChooser);
			_readingFrames = new ReadingFrames(_allFrames, _dataExtractorChooser);
			// History frames are expanded with the facility types of the current frames, because
			// FacilityTypes is derived from current frames only.
			if (content.History?.Frames != null)
			{
				var historyFrames = content.History.Frames.Where(f => !f.IsTemplate).ToArray();
				_allHistoryFrames = FixTestPointDetailFrameData(historyFrames);
				ExpandToIncludeSubFacilityNames(_allHistoryFrames);
				_allHistoryFrames.ExpandHistoryToIncludeInspectionDate();
				_historyReadingFrames = new ReadingFrames(_allHistoryFrames, _dataExtractorChooser);
			}
			DatFilePath = content.DatFilePath;
			HeaderContent = content.Header;
			// Enum.Parse inside ToPickListDefinition throws on an unknown style or sort-order
			// name, which aborts construction.
			_pickLists = content.PickLists.ToDictionary(x => x.Key, x => ToPickListDefinition(x.Value));
			_sorts = content.Sorts;
			// Taken after all expansion, so the prompt dictionary and column descriptors cover the
			// inserted date/time, GPS and Name prompts.
			_fieldComputerPromptDatas = _allFrames.SelectMany(f => f.FrameData).ToArray();
			_fieldComputerPromptDictionary = _fieldComputerPromptDatas.ToDictionary(x => x.Id, x => x);
			_buildColumnDescriptorProvider = BuildColumnDescriptorProviderModel();
			cdpmConfig.SetColumnDescriptors(_buildColumnDescriptorProvider);
		}

		#endregion Ctor

		#region Column Descriptors

		/// <summary>
		/// Produces the column descriptors for every prompt. Distinct removes duplicates under the
		/// descriptor type's own equality, so prompts that repeat across frames collapse to one
		/// descriptor where that equality allows it.
		/// </summary>
		private IColumnDescriptorModel[] BuildColumnDescriptorProviderModel()
		{
			return _fieldComputerPromptDatas
			.SelectMany(CreateColumnDescriptor).Distinct().ToArray();
		}

		/// <summary>
		/// Each prompt gives one descriptor, plus a second read-only date/time descriptor when its
		/// caption is exactly "On" or "Off". For example, a prompt with caption "On" yields "On"
		/// and "On Date/Time", and the second has Field "OnReadingDateTime" and ExpressionCaption
		/// "On Date/Time-0".
		/// </summary>
		private IEnumerable<IColumnDescriptorModel> CreateColumnDescriptor(FieldComputerPromptData x)
		{
			string pickListName = GetPickListName(x);
			List<ColumnDescriptor> columnDescriptors = new List<ColumnDescriptor>();
			var onOffDateTimeColumnDescriptor = new ColumnDescriptor(_runtimeExpressionCompiler, _currentDateTime, _localizedStrings)
			{
				Caption = x.Caption,
				DataType = x.DataType,
				PickListName = pickListName,
				PickListDefinition = GetPickList(pickListName),
				Table = x.Table,
				Field = x.Field,
				FacilityCode = x.FacilityCode,
				IsRequiredField = x.IsRequiredField,
				ExpressionCaption = x.ExpressionCaption,
				UserEnabledExpression = x.VisibilityExpression
			};
			columnDescriptors.Add(onOffDateTimeColumnDescriptor);
			// The comparison is case-sensitive and exact, so a caption such as "on" or "On " gets
			// no date/time descriptor.
			if (x.Caption == "On")
			{
				var dateTimeCaption = "{0} Date/Time".FormatWith(x.Caption);
				onOffDateTimeColumnDescriptor = new ColumnDescriptor(_runtimeExpressionCompiler, _currentDateTime, _localizedStrings)
				{
					Caption = dateTimeCaption,
					DataType = x.DataType,
					PickListName = String.Empty,
					PickListDefinition = null,
					Table = x.Table,
					Field = "OnReadingDateTime",
					FacilityCode = x.FacilityCode,
					IsRequiredField = x.IsRequiredField,
					ExpressionCaption = "{0}-0".FormatWith(dateTimeCaption),
					UserEnabledExpression = x.VisibilityExpression
				};
				columnDescriptors.Add(onOffDateTimeColumnDescriptor);
			}
			if (x.Caption == "Off")
			{
				var dateTimeCaption = "{0} Date/Time".FormatWith(x.Caption);
				onOffDateTimeColumnDescriptor = new ColumnDescriptor(_runtimeExpressionCompiler, _currentDateTime, _localizedStrings)
				{
					Caption = dateTimeCaption,
					DataType = x.DataType,
					PickListName = String.Empty,
					PickListDefinition = null,
					Table = x.Table,
					Field = "OffReadingDateTime",
					FacilityCode = x.FacilityCode,
					IsRequiredField = x.IsRequiredField,
					ExpressionCaption = "{0}-0".FormatWith(dateTimeCaption),
					UserEnabledExpression = x.VisibilityExpression
				};
				columnDescriptors.Add(onOffDateTimeColumnDescriptor);
			}
			return columnDescriptors;
		}

		/// <summary>
		/// Resolves a prompt's pick-list name. The prompt's own name wins when it is non-empty.
		/// Otherwise the name comes from the template frame of the facility (or the parent facility
		/// for a sub-facility), using the prompt there with the same table and field. If either
		/// lookup finds nothing, the prompt's own empty or null name is returned.
		/// </summary>
		private string TryLookupIxrorioTemplatePickListName(FieldComputerPromptData x)
		{
			// Template frames carry parent facility codes. For example, a prompt coded "MP" is
			// looked up in the template frame coded "TP".
			var facility = FacilityTypes.FirstOrDefault(ft => ft.IsSubFacility && ft.FacilityCode.Token == x.FacilityCode);
			var facilityCode = facility != null
			? facility.ParentFacility.Token
			: x.FacilityCode;

			if (!String.IsNullOrEmpty(x.PickListName) || !_ixrorioTemplateFrames.Any())
			{
				return x.PickListName;
			}

			FieldComputerFrame ixrorioTemplateFrame = _ixrorioTemplateFrames.FirstOrDefault(ptf => ptf.FacilityCode == facilityCode);
			if (ixrorioTemplateFrame == null)
			{
				return x.PickListName;
			}

			// Only the first template prompt with a matching table and field is used.
			FieldComputerPromptData fieldData = ixrorioTemplateFrame.FrameData.FirstOrDefault(fd => fd.Field == x.Field && fd.Table == x.Table);
			if (fieldData == null)
			{
				return x.PickListName;
			}

			return fieldData.PickListName;
		}

		/// <summary>
		/// Cached wrapper around TryLookupIxrorioTemplatePickListName. GetLineDescriptors fills the
		/// same cache inline, so both methods share one resolved name per key.
		/// </summary>
		private string GetPickListName(FieldComputerPromptData x)
		{
			var lookupKey = x.ToFieldPromptLookupKey();
			if (!_fieldPromptLookupPickListNameCache.ContainsKey(lookupKey))
			{
				_fieldPromptLookupPickListNameCache.Add(lookupKey, TryLookupIxrorioTemplatePickListName(x));
			}
			return _fieldPromptLookupPickListNameCache[lookupKey];
		}

		/// <summary>
		/// Returns null for a blank name or a name that is not in the file's pick lists. Callers
		/// receive null rather than an exception.
		/// </summary>
		public PickListDefinition GetPickList(string pickListName)
		{
			if (String.IsNullOrWhiteSpace(pickListName))
			{
				return null;
			}

			if (_pickLists.ContainsKey(pickListName))
			{
				return _pickLists[pickListName];
			}

			return null;
		}

		#endregion Column Descriptors

		#region  HeaderFileContent

		public HeaderFileContent HeaderContent { get; private set; }

		#endregion HeaderFileContent

		#region Updates to Frame Data

		/// <summary>
		/// Writes each new value into its prompt and stamps the prompt and its frame with the
		/// current date and time. The reading and maintenance views are then rebuilt from the
		/// changed frames.
		/// </summary>
		public void UpdateFrame(FrameUpdate[] updates)
		{
			foreach (FrameUpdate update in updates)
			{
				// SingleOrDefault throws if two prompts share the id.
				var data = _fieldComputerPromptDatas.SingleOrDefault(fd => fd.Id == update.SystemId);
				if (data == null)
				{
					return;
				}

				var frame = _allFrames.SingleOrDefault(f => f.Id == data.FrameId);
				if (frame == null)
				{
					return;
				}

				// A null new value is stored as null, not as an empty string.
				data.Value = update.NewValue?.ToString();
				// In these custom patterns, .NET replaces '/' and ':' with the current culture's
				// date and time separators.
				data.Date = _currentDateTime.Today().ToString("MM/dd/yyyy");
				data.Time = _currentDateTime.Now().ToString("HH:mm:ss");
				frame.Date = data.Date;
				frame.Time = data.Time;
				IsDirty = true;
			}
			// These views are built from frame contents, so they are rebuilt here to reflect the
			// new values. The column and property-type caches are left as they are.
			_readingFrames = new ReadingFrames(_allFrames, _dataExtractorChooser);
			_maintenanceFrames = new MaintenanceFrames(_allFrames, _dataExtractorChooser);
		}

		//Used for Undo/Redo
		public MetaPropertyKey[] MetaPropertyKeysInFrame(Guid id, DataFileContext context)
		{
			// A sub-facility has no frames of its own, so its parent facility's frames are
			// searched.
			var ft = FacilityTypes.FirstOrDefault(f => f.IsSubFacility && f.FacilityCode == context.FacilityCode);
			var facilityCode = ft != null
			? ft.ParentFacility.Token
			: context.FacilityCode.Token;

			var frames = context.ViewRecordType == ViewRecordType.Readings
			? _readingFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray()
			: _maintenanceFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray();
			// For a sub-facility row, the keys come from the parent row's frame instead of the id
			// passed in.
			if (context.ParentRow.HasValue)
			{
				id = context.ParentRow.Value;
			}

			// Single throws when no frame, or more than one frame, in the chosen view has the id.
			// Keys repeated across prompts are returned once.
			return frames.Single(f => f.Id == id).FrameData.Select(fd => new MetaPropertyKey(new MetaParentKey(fd.Table), fd.Field)).Distinct().ToArray();
		}

		//Used for Undo/Redo
		public MetaPropertyKey[] MetaPropertyKeysInFramePage(Guid id, DataFileContext context)
		{
			// Resolves frames as MetaPropertyKeysInFrame does, but keeps only the prompts on
			// context.Page.
			var ft = FacilityTypes.FirstOrDefault(f => f.IsSubFacility && f.FacilityCode == context.FacilityCode);
			var facilityCode = ft != null
			? ft.ParentFacility.Token
			: context.FacilityCode.Token;

			var frames = context.ViewRecordType == ViewRecordType.Readings
			? _readingFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray()
			: _maintenanceFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray();
			if (context.ParentRow.HasValue)
			{
				id = context.ParentRow.Value;
			}

			return frames.Single(f => f.Id == id).FrameData.Where(fd => fd.PageNumber == context.Page).Select(fd => new MetaPropertyKey(new MetaParentKey(fd.Table), fd.Field)).Distinct().ToArray();
		}

		#endregion Updates to Frame Data

		#region Frames and Frame Metadata

		/// <summary>
		/// The facility token is passed straight through, with no mapping to a parent facility.
		/// </summary>
		public IColumnDescriptorModel[] GetColumnDescriptors(DataFileContext context)
		{
			return _cdpm.GetColumnDescriptors(context.FacilityCode.Token);
		}

		/// <summary>
		/// Lists each distinct table, field and facility code found in the parent-resolved frames
		/// of the chosen view.
		/// </summary>
		public ColumnDescriptorLookupKey[] GetColumnDescriptorLookupKeys(DataFileContext context)
		{
			var ft = FacilityTypes.FirstOrDefault(f => f.IsSubFacility && f.FacilityCode == context.FacilityCode);
			var facilityCode = ft != null
			? ft.ParentFacility.Token
			: context.FacilityCode.Token;

			var frames = context.ViewRecordType == ViewRecordType.Readings
			? _readingFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray()
			: _maintenanceFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray();
			return frames.SelectMany(f => f.FrameData)
			.Select(f => new ColumnDescriptorLookupKey(f.Table, f.Field, f.FacilityCode)).Distinct().ToArray();
		}

		/// <summary>
		/// Builds descriptors on demand for one page's prompts, rather than using the cached
		/// provider. On and Off prompts expand into the extra date/time descriptors as in
		/// CreateColumnDescriptor.
		/// </summary>
		public IColumnDescriptorModel[] GetPageColumnDescriptors(DataFileContext context)
		{
			var ft = FacilityTypes.FirstOrDefault(f => f.IsSubFacility && f.FacilityCode == context.FacilityCode);
			var facilityCode = ft != null
			? ft.ParentFacility.Token
			: context.FacilityCode.Token;

			var frames = context.ViewRecordType == ViewRecordType.Readings
			? _readingFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray()
			: _maintenanceFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray();
			return frames.SelectMany(f => f.FrameData)
			.Where(fd => fd.PageNumber == context.Page)
			.SelectMany(CreateColumnDescriptor)
			.Distinct()
			.ToArray();
		}

		/// <summary>
		/// Builds the layout lines for a facility. Readings keep prompts from every page, while
		/// maintenance keeps only context.Page.
		/// </summary>
		public LineDescriptor[] GetLineDescriptors(DataFileContext context)
		{
			var ft = FacilityTypes.FirstOrDefault(f => f.IsSubFacility && f.FacilityCode == context.FacilityCode);
			var facilityCode = ft != null
			? ft.ParentFacility.Token
			: context.FacilityCode.Token;

			var frames = context.ViewRecordType == ViewRecordType.Readings
			? _readingFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray()
			: _maintenanceFrames.Frames.Where(f => f.FacilityCode == facilityCode).ToArray();
			return frames.SelectMany(f => f.FrameData)
			.Where(fd => context.ViewRecordType == ViewRecordType.Readings || fd.PageNumber == context.Page)
			.Select(x =>
			{
				// Fills the same pick-list name cache as GetPickListName, so the two methods
				// return the same name for a key.
				var lookupKey = x.ToFieldPromptLookupKey();
				if (!_fieldPromptLookupPickListNameCache.ContainsKey(lookupKey))
				{
					_fieldPromptLookupPickListNameCache.Add(lookupKey, TryLookupIxrorioTemplatePickListName(x));
				}

				return new LineDescriptor
				{
					PageNumber = x.PageNumber,
					PromptLocation = x.PromptLocation,
					Caption = x.Caption,
					DataType = x.DataType,
					ReadOnlyFlag = x.ReadOnlyFlag,
					FrameSpecification = x.FrameSpecification,
					Line = x.Line,
					Page = x.Page,
					SameLine = x.SameLine,
					Alignment = x.Alignment,
					PickListName = _fieldPromptLookupPickListNameCache[lookupKey],
					PickListDefinition = GetPickList(_fieldPromptLookupPickListNameCache[lookupKey]),
					Table = x.Table,
					Field = x.Field,
					Version = x.Version,
					FacilityCode = x.FacilityCode,
					VisibilityExpression = x.VisibilityExpression,
					IsRequiredField = x.IsRequiredField,
					ExpressionCaption = x.ExpressionCaption,
					Order = x.Order
				};
			})
			.Distinct()
			.ToArray();
		}

		/// <summary>
		/// Removes only the user-set order. The next GetColumns call then falls back to the
		/// extracted columns, which stay cached.
		/// </summary>
		public void ResetColumns(DataFileContext context)
		{
			var facCode = context.FacilityCode.Token;
			var viewRecordType = context.ViewRecordType;
			MatrixProperty[] columns;
			// TryGet is used only to test whether the entry exists before removing it.
			OrderedColumnDescriptor.TryGet(facCode, viewRecordType, out columns);
			if (columns != null)
			{
				OrderedColumnDescriptor.Remove(facCode, viewRecordType);
			}
		}

		/// <summary>
		/// Replaces any existing order for the facility and record type, and adds one otherwise.
		/// </summary>
		public void SetColumns(DataFileContext context, MatrixProperty[] columns)
		{
			var facCode = context.FacilityCode.Token;
			var viewRecordType = context.ViewRecordType;
			MatrixProperty[] propertiesOut;
			OrderedColumnDescriptor.TryGet(facCode, viewRecordType, out propertiesOut);
			if (propertiesOut != null)
			{
				OrderedColumnDescriptor[facCode, viewRecordType] = columns;
			}
			else
			{
				OrderedColumnDescriptor.Add(facCode, viewRecordType, columns);
			}
		}

		/// <summary>
		/// Lookup order: the user-set order, then the cached extraction, then a new extraction from
		/// the frames, which is then cached.
		/// </summary>
		public MatrixProperty[] GetColumns(DataFileContext context)
		{
			var facCode = context.FacilityCode.Token;
			var viewRecordType = context.ViewRecordType;
			MatrixProperty[] columns;
			if (OrderedColumnDescriptor.TryGet(facCode, viewRecordType, out columns))
			{
				return columns;
			}

			if (_facilityTypeColumns.TryGet(facCode, viewRecordType, out columns))
			{
				return columns;
			}

			var fieldComputerFacCode = new FacilityCode(facCode);
			var columnExtractionStrategy = _columnExtractionStrategyChooser.Choose(x => x.CanHandle(fieldComputerFacCode));
			// Single throws if the facility code is not among the file's facility types.
			var facilityType = FacilityTypes.Single(x => x.FacilityCode == fieldComputerFacCode);
			// Frames are filtered by the parent code, but the strategy still receives the
			// sub-facility code so it can pick that facility's prompts.
			var filterFacCode = facilityType.IsSubFacility ? facilityType.ParentFacility : facilityType.FacilityCode;
			var frames = viewRecordType == ViewRecordType.Readings
			? _readingFrames.Frames.Where(f => f.FacilityCode == filterFacCode.Token).ToArray()
			: _maintenanceFrames.Frames.Where(f => f.FacilityCode == filterFacCode.Token).ToArray();
			columns = columnExtractionStrategy.GetColumns(fieldComputerFacCode, viewRecordType, frames);
			// Stored so that later calls skip the extraction.
			_facilityTypeColumns[facCode, viewRecordType] = columns;
			return columns;
		}

		/// <summary>
		/// Removes the user-set order for one page only. The extracted page columns stay cached.
		/// </summary>
		public void ResetPageColumns(DataFileContext context)
		{
			var facCode = context.FacilityCode.Token;
			var page = context.Page;
			var viewRecordType = context.ViewRecordType;
			if (OrderedPageColumnDescriptor.ContainsKeys(facCode, viewRecordType, page))
			{
				OrderedPageColumnDescriptor.Remove(facCode, viewRecordType, page);
			}
		}

		/// <summary>
		/// The indexer assignment adds the entry or overwrites an existing one.
		/// </summary>
		public void SetPageColumns(DataFileContext context, MatrixProperty[] columns)
		{
			var facCode = context.FacilityCode.Token;
			var page = context.Page;
			var viewRecordType = context.ViewRecordType;
			OrderedPageColumnDescriptor[facCode, viewRecordType, page] = columns;
		}

		/// <summary>
		/// Follows the same lookup order as GetColumns, keyed additionally by context.Page.
		/// </summary>
		public MatrixProperty[] GetPageColumns(DataFileContext context)
		{
			var facCode = context.FacilityCode.Token;
			var page = context.Page;
			var viewRecordType = context.ViewRecordType;
			if (OrderedPageColumnDescriptor.ContainsKeys(facCode, viewRecordType, page))
			{
				return OrderedPageColumnDescriptor[facCode, viewRecordType, page];
			}

			if (!_pagedFacilityTypeColumns.ContainsKeys(facCode, viewRecordType, page))
			{
				var fieldComputerFacCode = new FacilityCode(facCode);
				var columnExtractionStrategy = _columnExtractionStrategyChooser.Choose(x => x.CanHandle(fieldComputerFacCode));
				var facilityType = FacilityTypes.Single(x => x.FacilityCode == fieldComputerFacCode);
				var filterFacCode = facilityType.IsSubFacility ? facilityType.ParentFacility : facilityType.FacilityCode;
				var frames = viewRecordType == ViewRecordType.Readings
				? _readingFrames.Frames.Where(f => f.FacilityCode == filterFacCode.Token).ToArray()
				: _maintenanceFrames.Frames.Where(f => f.FacilityCode == filterFacCode.Token).ToArray();
				_pagedFacilityTypeColumns[facCode, viewRecordType, page] = columnExtractionStrategy.GetPageColumns(fieldComputerFacCode, viewRecordType, page, frames);
			}
			return _pagedFacilityTypeColumns[facCode, viewRecordType, page];
		}

		/// <summary>
		/// Caches the strategy's property types per facility code and record type, in the same way
		/// GetColumns caches its columns.
		/// </summary>
		public IDictionary<MatrixProperty, Type> GetPropertyTypes(DataFileContext context)
		{
			var facCode = context.FacilityCode.Token;
			var viewRecordType = context.ViewRecordType;
			IDictionary<MatrixProperty, Type> propertiesOut;
			if (_facilityPropertyTypes.TryGet(facCode, viewRecordType, out propertiesOut))
			{
				return propertiesOut;
			}

			var fieldComputerFacCode = new FacilityCode(facCode);
			var columnExtractionStrategy = _columnExtractionStrategyChooser.Choose(x => x.CanHandle(fieldComputerFacCode));
			var facilityType = FacilityTypes.Single(x => x.FacilityCode == fieldComputerFacCode);
			var filterFacCode = facilityType.IsSubFacility ? facilityType.ParentFacility : facilityType.FacilityCode;
			var frames = viewRecordType == ViewRecordType.Readings
			? _readingFrames.Frames.Where(f => f.FacilityCode == filterFacCode.Token).ToArray()
			: _maintenanceFrames.Frames.Where(f => f.FacilityCode == filterFacCode.Token).ToArray();
			propertiesOut = columnExtractionStrategy.GetPropertyTypes(fieldComputerFacCode, viewRecordType, frames);

			_facilityPropertyTypes[facCode, viewRecordType] = propertiesOut;
			return propertiesOut;
		}

		/// <summary>
		/// Page-level version of GetPropertyTypes, cached per facility, record type and page.
		/// </summary>
		public IDictionary<MatrixProperty, Type> GetPagePropertyTypes(DataFileContext context)
		{
			var facCode = context.FacilityCode.Token;
			var page = context.Page;
			var viewRecordType = context.ViewRecordType;
			if (!_pagedFacilityPropertyTypes.ContainsKeys(facCode, viewRecordType, page))
			{
				var fieldComputerFacCode = new FacilityCode(facCode);
				var columnExtractionStrategy = _columnExtractionStrategyChooser.Choose(x => x.CanHandle(fieldComputerFacCode));
				var facilityType = FacilityTypes.Single(x => x.FacilityCode == fieldComputerFacCode);
				var filterFacCode = facilityType.IsSubFacility ? facilityType.ParentFacility : facilityType.FacilityCode;
				var frames = viewRecordType == ViewRecordType.Readings
				? _readingFrames.Frames.Where(f => f.FacilityCode == filterFacCode.Token).ToArray()
				: _maintenanceFrames.Frames.Where(f => f.FacilityCode == filterFacCode.Token).ToArray();
				_pagedFacilityPropertyTypes[facCode, viewRecordType, page] =
				columnExtractionStrategy.GetPagePropertyTypes(fieldComputerFacCode, viewRecordType, page, frames);
			}
			return _pagedFacilityPropertyTypes[facCode, viewRecordType, page];
		}
		#endregion Frames and Frame Metadata

		#region Dirty Tracking

		/// <summary>
		/// Set by UpdateFrame and cleared only by a successful Save.
		/// </summary>
		public bool IsDirty { get; protected set; }

		#endregion Dirty Tracking

		#region State Information

		public string DatFilePath { get; private set; }

		/// <summary>
		/// Returns the first facility that is not a sub-facility, or "TP" when there is none or
		/// FacilityTypes is not yet set.
		/// </summary>
		public FacilityCode DefaultFacilityCode
		{
			get
			{
				var mainFacility = FacilityTypes?.FirstOrDefault(f => !f.IsSubFacility);
				if (mainFacility != null)
				{
					return mainFacility.FacilityCode;
				}

				return new FacilityCode("TP");
			}
		}

		/// <summary>
		/// Read from the current views, so after UpdateFrame these return the rebuilt views' maps.
		/// </summary>
		public IDictionary<Guid, PageViewModel[]> ReadingsPageDictionary => _readingFrames.PageDictionary;

		public IDictionary<string, PageViewModel[]> PageViewModelsByFacilityMap => _maintenanceFrames.PageViewModelsByFacilityCodeMap;

		//Used for Undo/Redo
		public string ModifiedDate(Guid id)
		{
			// Throws IxrorioException when no frame has the id. SingleOrDefault also throws if
			// two frames share it.
			var frame = _allFrames.SingleOrDefault(f => f.Id == id);
			if (frame == null)
			{
				throw new IxrorioException("Frame not found for id: '{0}'".FormatWith(id));
			}
			return frame.Date;
		}

		/// <summary>
		/// Throws IxrorioException when no frame has the id, and SingleOrDefault throws when two
		/// frames share it. The same applies to IsMaintenanceModified and IsNewFacility below.
		/// </summary>
		public bool IsReadingsModified(Guid id)
		{
			var frame = _allFrames.SingleOrDefault(f => f.Id == id);
			if (frame == null)
			{
				throw new IxrorioException("Frame not found for id: '{0}'".FormatWith(id));
			}
			return frame.IsReadingsModified();
		}

		public bool IsMaintenanceModified(Guid id)
		{
			var frame = _allFrames.SingleOrDefault(f => f.Id == id);
			if (frame == null)
			{
				throw new IxrorioException("Frame not found for id: '{0}'".FormatWith(id));
			}
			return frame.IsMaintenanceModified();
		}

		/// <summary>
		/// Returns the prompt's IsRequiredField text, such as "N" on inserted prompts. An unknown
		/// id throws IxrorioException.
		/// </summary>
		public string IsRequiredField(Guid id)
		{
			if (!_fieldComputerPromptDictionary.ContainsKey(id))
			{
				throw new IxrorioException("PromptData not found for id: '{0}'".FormatWith(id));
			}
			return _fieldComputerPromptDictionary[id].IsRequiredField;
		}

		public bool IsNewFacility(Guid id)
		{
			var frame = _allFrames.SingleOrDefault(f => f.Id == id);
			if (frame == null)
			{
				throw new IxrorioException("Frame not found for id: '{0}'".FormatWith(id));
			}
			return frame.IsNewFacility;
		}

		public string MinMaxRangeValues(Guid id)
		{
			if (!_fieldComputerPromptDictionary.ContainsKey(id))
			{
				throw new IxrorioException("PromptData not found for id: '{0}'".FormatWith(id));
			}
			return _fieldComputerPromptDictionary[id].MinMaxRangeValues;
		}

		/// <summary>
		/// A facility with no entry gets an empty sequence, not null.
		/// </summary>
		public IEnumerable<PageViewModel> GetPageViewModelsByFacilityCode(string facilityCode)
		{
			if (PageViewModelsByFacilityMap != null && PageViewModelsByFacilityMap.ContainsKey(facilityCode))
			{
				return PageViewModelsByFacilityMap[facilityCode];
			}

			return new List<PageViewModel>();
		}

		#endregion StateInformation

		#region Lookup

		public object[][] GetReadingsForColumns(MetaPropertyKey[] columns, DataFileContext context)
		{
			return GetInternalReadingsForColumns(columns, context, _readingFrames);
		}

		/// <summary>
		/// When the file has no history, this yields an empty array through the null check in
		/// GetInternalReadingsForColumns.
		/// </summary>
		public object[][] GetHistoryReadingsForColumns(MetaPropertyKey[] columns, DataFileContext context)
		{
			return GetInternalReadingsForColumns(columns, context, _historyReadingFrames);
		}

		/// <summary>
		/// Builds one row per frame of the exact context facility and one cell per requested
		/// column. Each cell is a five-element array: frame id, prompt id, column key, value and
		/// facility pipeline id. A cell with no matching prompt keeps only the frame id and four
		/// nulls. A null prompt value becomes "".
		/// </summary>
		private object[][] GetInternalReadingsForColumns(MetaPropertyKey[] columns, DataFileContext context, ReadingFrames readingFrames)
		{
			List<object[]> items = new List<object[]>();
			var facilityCode = context.FacilityCode.Token;
			var sortOrderComparer = new SortOrderComparer(context.SortIndex);
			// Frames are ordered by their site number under SortOrderComparer with
			// context.SortIndex. Frames with no site number sort as "0,0,0,0,0".
			var frames = readingFrames?.Frames
				.Where(f => f.FacilityCode == facilityCode)
				.OrderBy(NullHandledSiteNumber, sortOrderComparer)
				.ToArray() ?? Enumerable.Empty<FieldComputerFrame>();
			var columnLength = columns.Length;
			foreach (var frame in frames)
			{
				var prompts = frame.FrameData
					.Where(x => x.FacilityCode == facilityCode)
					.ToArray();

				object[] rowItems = new object[columnLength];
				for (int columnIndex = 0; columnIndex < columns.Length; columnIndex++)
				{
					var column = columns[columnIndex];
					// The frame id is always set, so an empty cell can still be traced back to its
					// row.
					object[] rowItem = new object[]
					{
						frame.Id,
						null,
						null,
						null,
						null
					};

					// Only the first prompt with a matching key fills the cell, so repeated
					// prompts for one key show the first value.
					var prompt = prompts.FirstOrDefault(fd => fd.MetaPropertyKey() == column);
					if (prompt != null)
					{
						rowItem[1] = prompt.Id;
						rowItem[2] = column;
						rowItem[3] = prompt.Value ?? "";
						rowItem[4] = frame.FacilityPipelineId;
					}
					rowItems[columnIndex] = rowItem;
				}
				items.Add(rowItems);
			}
			return items.ToArray();
		}

		/// <summary>
		/// Uses the first non-empty SiteNumber among the frame's prompts, or "0,0,0,0,0" when none
		/// has one.
		/// </summary>
		private static string NullHandledSiteNumber(FieldComputerFrame f)
		{
			return f.FrameData.FirstOrDefault(x => !string.IsNullOrEmpty(x.SiteNumber))?.SiteNumber ?? "0,0,0,0,0";
		}

		/// <summary>
		/// Same row and cell layout as GetInternalReadingsForColumns, but from maintenance frames
		/// and limited to prompts on context.Page.
		/// </summary>
		public object[][] GetMaintenanceForColumns(MetaPropertyKey[] columns, DataFileContext context)
		{
			List<object[]> items = new List<object[]>();
			var facilityCode = context.FacilityCode.Token;
			var page = context.Page;
			var sortOrderComparer = new SortOrderComparer(context.SortIndex);
			var frames = _maintenanceFrames.Frames
				.Where(f => f.FacilityCode == facilityCode)
				.OrderBy(NullHandledSiteNumber, sortOrderComparer)
				.ToArray();
			var columnLength = columns.Length;
			foreach (var fieldComputerFrame in frames)
			{
				var prompts = fieldComputerFrame.FrameData
					.Where(x => x.FacilityCode == facilityCode && x.PageNumber == page)
					.ToArray();

				var rowItems = new object[columnLength];
				for (int columnIndex = 0; columnIndex < columns.Length; columnIndex++)
				{
					MetaPropertyKey column = columns[columnIndex];
					object[] rowItem = new object[]
					{
						fieldComputerFrame.Id,
						null,
						null,
						null,
						null
					};

					var prompt = prompts.FirstOrDefault(fd => fd.MetaPropertyKey() == column);
					if (prompt != null)
					{
						rowItem[1] = prompt.Id;
						rowItem[2] = column;
						rowItem[3] = prompt.Value ?? "";
						rowItem[4] = fieldComputerFrame.FacilityPipelineId;
					}
					rowItems[columnIndex] = rowItem;
				}
				items.Add(rowItems);
			}
			return items.ToArray();
		}

		/// <summary>
		/// Expands one reading frame, the one whose id equals context.ParentRow, into sub-facility
		/// rows. A null ParentRow, or no matching frame, gives an empty array. SingleOrDefault
		/// throws if two frames share the id.
		/// </summary>
		public object[][] GetSubFacilityForColumns(MetaPropertyKey[] columns, DataFileContext context)
		{
			List<object[]> items = new List<object[]>();
			var facilityCode = context.FacilityCode.Token;
			var frame = _readingFrames.Frames.SingleOrDefault(
				f =>
				{
					var value = f.Id;
					var valueNullable = context.ParentRow;
					return valueNullable != null && value == valueNullable;
				});
			if (frame == null)
			{
				return items.ToArray();
			}

			var columnLength = columns.Count();
			// Prompts are grouped by row number, and each group becomes one grid row. For example,
			// a non-version-8 frame with prompts whose SubId values are "1", "1" and "2" gives two
			// rows: row 1 with two cells filled and row 2 with one.
			var rows =
				frame.FrameData
					.Where(fd => IsMatchingAndValidFrameData(fd, facilityCode, frame.Version))
					.Select(fd => GetSubFacilityRow(fd, frame))
					.OrderBy(o => o.RowNumber)
					.GroupBy(g => g.RowNumber)
					.ToArray();
			foreach (var row in rows)
			{
				var rowItems = new object[columnLength];
				for (int columnIndex = 0; columnIndex < columns.Length; columnIndex++)
				{
					MetaPropertyKey column = columns[columnIndex];
					object[] rowItem = new object[]
					{
						frame.Id,
						null,
						null,
						null,
						null
					};

					// Cells use the same five-element layout as the readings grid.
					var data = row.FirstOrDefault(fd => fd.MetaPropertyKey == column);
					if (data != null)
					{
						rowItem[1] = data.Id;
						rowItem[2] = column;
						rowItem[3] = data.Value ?? "";
						rowItem[4] = frame.FacilityPipelineId;
					}
					rowItems[columnIndex] = rowItem;
				}
				items.Add(rowItems);
			}
			return items.ToArray();
		}

		/// <summary>
		/// Flattened form of a sub-facility prompt that carries its row number, so prompts can be
		/// grouped into rows.
		/// </summary>
		private class SubFacilityRowValue
		{
			public MetaPropertyKey MetaPropertyKey { get; set; }
			public int RowNumber { get; set; }
			public Guid Id { get; set; }
			public Guid FrameId { get; set; }
			public object Value { get; set; }
		}

		/// <summary>
		/// For version 8 frames a prompt must also have a non-blank ExpressionCaption, because the
		/// row index is read from that caption.
		/// </summary>
		private static bool IsMatchingAndValidFrameData(
			FieldComputerPromptData fd,
			string facilityCode,
			int version
			)
		{
			if (version != 8)
			{
				return fd.FacilityCode == facilityCode;
			}
			else
			{
				return fd.FacilityCode == facilityCode
				&& !string.IsNullOrWhiteSpace(fd.ExpressionCaption);
			}
		}

		private static SubFacilityRowValue GetSubFacilityRow(FieldComputerPromptData fd, FieldComputerFrame frame)
		{
			// For version 8 frames .Value throws when no index can be read from the caption. For
			// other versions int.Parse throws on a non-numeric SubId.
			int rowNumber = frame.Version == 8
			? fd.GetPromptIndexFromExpressionCaption().Value
			: int.Parse(fd.SubId);

			return new SubFacilityRowValue
			{
				MetaPropertyKey = fd.MetaPropertyKey(),
				RowNumber = rowNumber,
				Id = fd.Id,
				FrameId = frame.Id,
				Value = fd.Value
			};
		}

		/// <summary>
		/// Returns the reading frame with the parent row's id as an array, which is empty when
		/// ParentRow is null or matches no frame.
		/// </summary>
		public FieldComputerFrame[] GetSubFacility(DataFileContext context)
		{
			return _readingFrames.Frames.Where(f => f.Id == context.ParentRow).ToArray();
		}

		#endregion Lookup
		/// <summary>
		/// Set once in the constructor from the prompts' facility codes. UpdateFrame does not
		/// recompute it.
		/// </summary>
		public DatFileFacilityType[] FacilityTypes { get; private set; }

		/// <summary>
		/// Normalises the frames, writes the data frames and template frames through the save
		/// controller, and clears IsDirty only when the controller reports success.
		/// </summary>
		public bool Save()
		{
			// Page numbers and new-facility pipeline ids are changed in memory before the save is
			// attempted, so the changes remain even if the save fails.
			ResetFramePageNumbers();
			ResetNewFacilityFramesAndFrameData();
			// Union compares frame references, so a frame is written once even if it is in both
			// arrays.
			var framesToSave = _allFrames.ToList().Union(_ixrorioTemplateFrames).ToArray();
			if (_datFileSaveController.Save(_content.DatFileName, framesToSave, HeaderContent, _pickLists, _sorts))
			{
				IsDirty = false;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Moves the prompts of three tables in "TP" frames to facility code "MP". The array is
		/// changed in place and the same array is returned.
		/// </summary>
		private static FieldComputerFrame[] FixTestPointDetailFrameData(FieldComputerFrame[] frames)
		{
			var tpPrompts =
			frames.Where(f => f.FacilityCode == "TP")
			.SelectMany(frame =>
			frame.FrameData.Where(frameData =>
			(frameData.Table == "SubFacility")
			|| (frameData.Table == "TestPointDetailInformation")
			|| (frameData.Table == "TestPointDetailInspection")));
			foreach (var tpPrompt in tpPrompts)
			{
				tpPrompt.FacilityCode = "MP";
			}
			return frames;
		}

		/// <summary>
		/// One facility type per distinct non-empty prompt facility code. Frame facility codes are
		/// not used, so a facility appears only if some prompt carries its code.
		/// </summary>
		private DatFileFacilityType[] GetFacilityTypes(IEnumerable<FieldComputerFrame> frames)
		{
			return frames
			.Where(f => !f.IsTemplate)
			.SelectMany(f => f.FrameData)
			.Select(f => f.FacilityCode)
			.Distinct()
			.Where(fd => !string.IsNullOrEmpty(fd))
			.Select(BuildDatFileFacilityType)
			.ToArray();
		}

		/// <summary>
		/// Facility names come from the file's code-to-name map, and an unmapped code is used as
		/// its own name. "IA" and "NG" become sub-facilities of "RT", and "MP" becomes a
		/// sub-facility of "TP".
		/// </summary>
		private DatFileFacilityType BuildDatFileFacilityType(string facilityCode)
		{
			var datFileFacility = new DatFileFacilityType
			{
				FacilityCode = new FacilityCode(facilityCode),
				FacilityName = _content.GetFacilityCodeToNameMap().ContainsKey(facilityCode) ?
				_content.GetFacilityCodeToNameMap()[facilityCode] : facilityCode,
			};
			if (facilityCode == "IA" || facilityCode == "NG")
			{
				datFileFacility.IsSubFacility = true;
				datFileFacility.ParentFacility = new FacilityCode("RT");
			}
			if (facilityCode == "MP")
			{
				datFileFacility.IsSubFacility = true;
				datFileFacility.ParentFacility = new FacilityCode("TP");
			}
			return datFileFacility;
		}

		/// <summary>
		/// Clears the pipeline id on every new-facility frame and on each of its prompts before
		/// saving.
		/// </summary>
		private void ResetNewFacilityFramesAndFrameData()
		{
			var newFacilityPipelineId = _allFrames.Where(f => f.IsNewFacility);
			foreach (var newFrame in newFacilityPipelineId)
			{
				newFrame.FacilityPipelineId = null;
				foreach (var newFrameData in newFrame.FrameData)
				{
					newFrameData.FacilityPipelineId = null;
				}
			}
		}

		/// <summary>
		/// Recomputes each prompt's numeric page from its Page text. GetPageNumber turns text that
		/// does not parse, including null, into 0.
		/// </summary>
		private void ResetFramePageNumbers()
		{
			foreach (var fd in _fieldComputerPromptDatas)
			{
				fd.PageNumber = GetPageNumber(fd.Page);
			}
		}

		private static int GetPageNumber(string page)
		{
			int pageNumber = 0;
			if (!int.TryParse(page, out pageNumber))
			{
				pageNumber = 0;
			}
			return pageNumber;
		}

		/// <summary>
		/// Adds derived read-only prompts to the parent-facility frames of each sub-facility. A
		/// frame whose prompts already contain these captions is left unchanged.
		/// </summary>
		private void ExpandToIncludeSubFacilityNames(FieldComputerFrame[] frames)
		{
			var subFacilities = FacilityTypes.Where(f => f.IsSubFacility);
			foreach (var subFacility in subFacilities)
			{
				var facilityCode = subFacility.FacilityCode.Token;
				var parentFacilityCode = subFacility.ParentFacility.Token;
				var subFacilityNameKey = new MetaPropertyKey(new MetaParentKey("SubFacility"), "Name");
				// Sub-facility prompts live in their parent's frames, so only frames with the
				// parent code are expanded.
				foreach (var frame in frames.Where(x => x.FacilityCode == parentFacilityCode))
				{
					//test point detail
					if (subFacility.ParentFacility.Token == "TP")
					{
						// On and Off prompts are paired by their caption index. ToDictionary
						// throws if two On prompts, or two Off prompts, in one frame share an
						// index.
						var onDateTimes
						= frame.FrameData
						.Where(f => f.Caption == "On")
						.ToDictionary(k => k.GetPromptIndexFromExpressionCaption(), v => v);
						var offDateTimes
						= frame.FrameData
						.Where(f => f.Caption == "Off")
						.ToDictionary(k => k.GetPromptIndexFromExpressionCaption(), v => v);

						// A reading whose date/time prompt the frame holds already (a reopened DVA)
						// is not expanded again.
						foreach (var key in onDateTimes.Keys.Where(k => !frame.FrameData.Any(fd => fd.ExpressionCaption == "On Date/Time-{0}".FormatWith(k))))
						{
							// For each On reading, an "On Date/Time" prompt is inserted directly
							// after it, and GPS latitude and longitude prompts are added at the
							// end of the frame.
							var onFrameData = onDateTimes[key];
							var offFrameData = offDateTimes.ContainsKey(key) ? offDateTimes[key] : null;
							// An empty latitude on the On prompt falls back to the paired Off
							// prompt's latitude, when there is one. Longitude works the same way.
							var latitudeValue
							= offFrameData != null && string.IsNullOrEmpty(onFrameData.Latitude)
							? offFrameData.Latitude
							: onFrameData.Latitude;
							var longitudeValue
							= offFrameData != null && string.IsNullOrEmpty(onFrameData.Longitude)
							? offFrameData.Longitude
							: onFrameData.Longitude;
							frame.InsertPromptData(new FieldComputerPromptData
							{
								Caption = "On Date/Time",
								DataType = "C(250)",
								ExpressionCaption = "On Date/Time-{0}".FormatWith(key),
								FacilityCode = facilityCode,
								Field = "OnReadingDateTime",
								IsRequiredField = "N",
								Table = "TestPointDetailInspection",
								Page = onFrameData.Page,
								PageNumber = onFrameData.PageNumber,
								ReadOnlyFlag = "Y",
								Value = onFrameData.OnDateTime,
								Version = frame.Version.ToString()
							}, frame.FrameData.IndexOf(onFrameData) + 1);
							// Inserted at the current end, after the date/time prompt that was
							// just added.
							frame.InsertPromptData(new FieldComputerPromptData
							{
								Caption = "GPS Latitude",
								DataType = "C(250)",
								ExpressionCaption = "GPS Latitude-{0}".FormatWith(key),
								FacilityCode = facilityCode,
								Field = "Latitude",
								IsRequiredField = "N",
								Table = "TestPointDetailInspection",
								Page = onFrameData.Page,
								PageNumber = onFrameData.PageNumber,
								ReadOnlyFlag = "Y",
								Value = latitudeValue,
								Version = frame.Version.ToString()
							}, frame.FrameData.Count);

							// The "GPS Longtude" caption spelling must match the check in the Off
							// pass, or the Off pass would add a second longitude prompt.
							frame.InsertPromptData(new FieldComputerPromptData
							{
								Caption = "GPS Longitude",
								DataType = "C(250)",
								ExpressionCaption = "GPS Longtude-{0}".FormatWith(key),
								FacilityCode = facilityCode,
								Field = "Longitude",
								IsRequiredField = "N",
								Table = "TestPointDetailInspection",
								Page = onFrameData.Page,
								PageNumber = onFrameData.PageNumber,
								ReadOnlyFlag = "Y",
								Value = longitudeValue,
								Version = frame.Version.ToString()
							}, frame.FrameData.Count);
						}

						// Off readings get their own "Off Date/Time" prompt. Their GPS prompts are
						// added only if the On pass has not already added them for the same index.
						foreach (var key in offDateTimes.Keys.Where(k => !frame.FrameData.Any(fd => fd.ExpressionCaption == "Off Date/Time-{0}".FormatWith(k))))
						{
							var offFrameData = offDateTimes[key];
							var onFrameData = onDateTimes.ContainsKey(key) ? onDateTimes[key] : null;
							// This is the mirror of the On pass: the Off prompt's own GPS values
							// win, and the On prompt's values fill in when the Off values are
							// empty.
							var latitudeValue
							= onFrameData != null && string.IsNullOrEmpty(offFrameData.Latitude)
							? onFrameData.Latitude
							: offFrameData.Latitude;
							var longitudeValue
							= onFrameData != null && string.IsNullOrEmpty(offFrameData.Longitude)
							? onFrameData.Longitude
							: offFrameData.Longitude;
							frame.InsertPromptData(new FieldComputerPromptData
							{
								Caption = "Off Date/Time",
								DataType = "C(250)",
								ExpressionCaption = "Off Date/Time-{0}".FormatWith(key),
								FacilityCode = facilityCode,
								Field = "OffReadingDateTime",
								IsRequiredField = "N",
								Table = "TestPointDetailInspection",
								Page = offFrameData.Page,
								PageNumber = offFrameData.PageNumber,
								ReadOnlyFlag = "Y",
								Value = offFrameData.OffDateTime,
								Version = frame.Version.ToString()
							}, frame.FrameData.IndexOf(offFrameData) + 1);
							// Skipped when an On reading with the same index already created the
							// latitude prompt.
							if (!frame.FrameData.Any(fd => fd.ExpressionCaption == "GPS Latitude-{0}".FormatWith(key)))
							{
								frame.InsertPromptData(new FieldComputerPromptData
								{
									Caption = "GPS Latitude",
									DataType = "C(250)",
									ExpressionCaption = "GPS Latitude-{0}".FormatWith(key),
									FacilityCode = facilityCode,
									Field = "Latitude",
									IsRequiredField = "N",
									Table = "TestPointDetailInspection",
									Page = offFrameData.Page,
									PageNumber = offFrameData.PageNumber,
									ReadOnlyFlag = "Y",
									Value = latitudeValue,
									Version = frame.Version.ToString()
								}, frame.FrameData.Count);
							}

							if (!frame.FrameData.Any(fd => fd.ExpressionCaption == "GPS Longtude-{0}".FormatWith(key)))
							{
								frame.InsertPromptData(new FieldComputerPromptData
								{
									Caption = "GPS Longitude",
									DataType = "C(250)",
									ExpressionCaption = "GPS Longtude-{0}".FormatWith(key),
									FacilityCode = facilityCode,
									Field = "Longitude",
									IsRequiredField = "N",
									Table = "TestPointDetailInspection",
									Page = offFrameData.Page,
									PageNumber = offFrameData.PageNumber,
									ReadOnlyFlag = "Y",
									Value = longitudeValue,
									Version = frame.Version.ToString()
								}, frame.FrameData.Count);
							}
						}
					}

					// Taken after the TP expansion, so the inserted date/time and GPS prompts also
					// count toward the rows.
					var version = frame.Version;
					var subFacilityPromptData
					= frame.FrameData
					.Where(fd => IsMatchingAndValidFrameData(fd, facilityCode, version))
					.ToArray();

					// A frame that already has a SubFacility Name prompt is treated as expanded
					// and gets no new Name prompts.
					if (!subFacilityPromptData.Any(fd => fd.MetaPropertyKey() == subFacilityNameKey))
					{
						// Distinct on the anonymous type compares all four members. Prompts from
						// one row collapse only when their captions give the same name, and rows
						// whose prompts give different names get one Name prompt for each name.
						var subFacilityRows
						= subFacilityPromptData
						.Select(x => new
						{
							FacilityCode = x.FacilityCode,
							RowNumber
							= version == 8
							? x.GetPromptIndexFromExpressionCaption().Value.ToString()
							: x.SubId,
							SubFacilityName = ExtractSubFacilityName(x.Caption),
							SubId = x.SubId
						})
						.Distinct()
						.ToArray();
						foreach (var netFacility in subFacilityRows)
						{
							// Each Name prompt takes its page from the first sub-facility prompt
							// and is inserted at position 0 of the frame.
							frame
							.InsertPromptData(
								new FieldComputerPromptData
								{
									Caption = "Name",
									DataType = "C(250)",
									ExpressionCaption = "Name-{0}".FormatWith(netFacility.RowNumber),
									FacilityCode = netFacility.FacilityCode,
									Field = "Name",
									IsRequiredField = "N",
									Table = "SubFacility",
									Page = subFacilityPromptData.First().Page,
									PageNumber = subFacilityPromptData.First().PageNumber,
									ReadOnlyFlag = "Y",
									SubId = netFacility.SubId,
									Value = netFacility.SubFacilityName,
									Version = frame.Version.ToString()
								}, 0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the text between the first '&lt;' and the next '&gt;'. For example, "Anode
		/// &lt;North&gt;" gives "North". A caption without both brackets is returned unchanged.
		/// </summary>
		static string ExtractSubFacilityName(string caption)
		{
			if (!caption.Contains("<") || !caption.Contains(">"))
			{
				return caption;
			}

			return caption.Split('<')[1].Split('>')[0];
		}

		/// <summary>
		/// Converts stored pick-list data into a definition. Null items become an empty list, the
		/// item key and display text lose the list delimiter, and each filter object is serialized.
		/// </summary>
		private static PickListDefinition ToPickListDefinition(PickListDefinitionData data)
		{
			PickListItemData[] items = data.Items ?? new PickListItemData[0];

			return new PickListDefinition(
				typeof(string),
				(PickListItemDisplayStyle)Enum.Parse(typeof(PickListItemDisplayStyle), data.ReadStyle),
				(PickListItemDisplayStyle)Enum.Parse(typeof(PickListItemDisplayStyle), data.EditStyle),
				data.AllowMultiSelect,
				data.AllowOther,
				data.IsBuildOnFocus,
				(PickListSortOrder)Enum.Parse(typeof(PickListSortOrder), data.SortOrder),
				items.Select(x => new PickListItem(StripDelimiter(x.Key), StripDelimiter(x.Display), DateTime(x.DeprecationDate), valuesWhenSelecting: null,
					filterData: x.FilterData == null ? null : new ObjectSerializer().Serialize(x.FilterData))).ToArray(),
				data.MultiSelectOtherWidth,
				data.IsMultiColumn,
				true,
				data.IsDynamicPickList,
				data.DynamicPickListParent);
		}

		/// <summary>
		/// Removes every occurrence of the list item delimiter, and returns null for null input.
		/// </summary>
		private static string StripDelimiter(string s)
		{
			return s?.Replace(PickListConstants.ListItemDelimiter.ToString(), "");
		}

		/// <summary>
		/// An empty deprecation date means none. Any other text is parsed with the invariant
		/// culture, and text that does not parse throws.
		/// </summary>
		private static DateTime? DateTime(string deprecationDate)
		{
			return deprecationDate.IsNotEmpty()
			? System.DateTime.Parse(deprecationDate, CultureInfo.InvariantCulture)
			: (DateTime?)null;
		}

		#region Check Records
		/// <summary>
		/// True only when history frames exist and there is at least one of them. The two
		/// properties below follow the same rule for maintenance and reading frames.
		/// </summary>
		public bool HasHistoryRecords
		{
			get
			{
				var hasHistoryRecords = _historyReadingFrames?.Frames != null && _historyReadingFrames?.Frames?.Length > 0;
				return hasHistoryRecords;
			}
		}

		public bool HasMaintenanceRecords
		{
			get
			{
				var hasMaintenanceRecords = _maintenanceFrames?.Frames != null && _maintenanceFrames?.Frames?.Length > 0;
				return hasMaintenanceRecords;
			}
		}

		public bool HasReadingRecords
		{
			get
			{
				var hasReadingsRecords = _readingFrames?.Frames != null && _readingFrames?.Frames?.Length > 0;
				return hasReadingsRecords;
			}
		}
		#endregion Check Records
	}
}
