/*
 * Loads header files into key/value dictionaries and builds pick-list definitions from loaded pick
 * lists and field computer frame data. DatHeaderFileLoadingStrategy passes a path to the injected
 * parser, wraps the parsed rows in a HeaderFile and returns its HeaderData; TryLoad checks the
 * path first and wraps that result in a HeaderFileContent. PickListDictionaryBuilder asks the load
 * controller for pick lists and supplies ResolveFilterProperty as the callback that turns a
 * caption into a meta property token. Each loaded list is then matched by name to frame data, and
 * the DataType letters of that frame data decide the display styles.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Services;
using Castle.Core.Internal;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Contracts.Metadata.MetaProperties.Types;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core;
using Ixrorio.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Metadata.MetaProperties;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;
using Ixrorio.Core.PickLists;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public class DatHeaderFileLoadingStrategy : IHeaderFileLoadingStrategy
    {
        private readonly IHeaderFileParser _headerFileParser;

        public DatHeaderFileLoadingStrategy(IHeaderFileParser headerFileParser)
        {
            _headerFileParser = headerFileParser;
        }

        public bool CanHandle(string fileExtension)
        {
            // A null extension is treated as empty, and both sides are lower-cased, so the
            // extension must equal the header extension constant with a leading dot, in any letter
            // case.
            return (fileExtension ?? string.Empty).ToLowerInvariant() == ".{0}".FormatWith(DataViewerConstants.HeaderFileExt).ToLowerInvariant();
        }

        /// <summary>
        /// Returns null for a null or empty path, when the parser returns null, or when it yields
        /// no rows; otherwise returns the header data built from all parsed rows.
        /// </summary>
        public Dictionary<string, string> Load(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }

            var rows = _headerFileParser.ParseFile(filePath);

            if (rows == null)
            {
                return null;
            }

            var rowArray = rows.ToArray();

            if (rowArray.Length < 1)
            {
                return null;
            }

            var headerFile = new HeaderFile(rowArray);

            return headerFile.HeaderData;
        }

        public bool TryLoad(string filePath, out HeaderFileContent headerFileContent)
        {
            // The out value is set before any check, so a false result still carries the requested
            // path.
            headerFileContent = new HeaderFileContent { HeaderFilePath = filePath };

            // Rejects empty paths, paths with no existing file, and file names that do not end
            // with the header extension; the extension test ignores case and, unlike CanHandle,
            // uses no leading dot.
            if (string.IsNullOrEmpty(filePath)
                || !SystemFile.Exists(filePath)
                || !SystemPath.GetFileName(filePath).ToLower().EndsWith(DataViewerConstants.HeaderFileExt.ToLower()))
            {
                return false;
            }

            headerFileContent = new HeaderFileContent(Load(filePath)) { HeaderFilePath = filePath };

            return headerFileContent.IsLoaded;
        }
    }

    public class PickListData
    {
        public string PickListName { get; set; }
        public IEnumerable<PickListItemData> PickListItems { get; set; }
    }

    public class PickListDictionaryBuilder : IPickListDictionaryBuilder
    {
        private readonly IPickListLoadController _pickListLoadController;

        public PickListDictionaryBuilder(IPickListLoadController pickListLoadController)
        {
            _pickListLoadController = pickListLoadController;
        }

        public IDictionary<string, PickListDefinitionData> ReadPickLists(string datFilePath, FieldComputerFrame[] frames)
        {
            // The controller calls back into ResolveFilterProperty with a caption, and that
            // caption is looked up across all frames.
            var innerPickLists = _pickListLoadController.Load(datFilePath, s => ResolveFilterProperty(s, frames));
            var pickLists = new System.Collections.Concurrent.ConcurrentDictionary<string, PickListDefinitionData>();

            foreach (var pickList in innerPickLists)
            {
                // Takes the first frame data entry, across all frames in order, whose PickListName
                // matches; a pick list with no such entry is left out of the result.
                var fieldComputerFrameInfo = frames.SelectMany(f => f.FrameData).FirstOrDefault(fd => fd.PickListName == pickList.PickListName);

                if (fieldComputerFrameInfo != null)
                {
                    // Each flag is set if its letter appears anywhere in the upper-cased DataType,
                    // so "mb" gives multi-select and bar list, and "LMO" gives scroll list,
                    // multi-select and allow-other.
                    var dataType = fieldComputerFrameInfo.DataType.ToUpperInvariant();
                    var other = dataType.Contains("O");
                    var multiSelect = dataType.Contains("M");
                    var barList = dataType.Contains("B");
                    var valueList = dataType.Contains("V");
                    var scrollList = dataType.Contains("L");

                    // if valuelist, bar or scroll list token not defined use pick list to determine display style
                    if (!barList && !valueList && !scrollList)
                        valueList = true;

                    var displayStyle = PickListItemDisplayStyle.PickList.ToString();
                    var multiSelectDisplayStyle = PickListItemDisplayStyle.DelimitedList.ToString();

                    if (multiSelect)
                    {
                        displayStyle = PickListItemDisplayStyle.DelimitedList.ToString();
                        multiSelectDisplayStyle = PickListItemDisplayStyle.DelimitedList.ToString();
                    }

                    // Scroll list is checked after multi-select, so a DataType holding both M and
                    // L ends with ScrollList for both styles.
                    if (scrollList)
                    {
                        displayStyle = PickListItemDisplayStyle.ScrollList.ToString();
                        multiSelectDisplayStyle = PickListItemDisplayStyle.ScrollList.ToString();
                    }

                    var filter = pickList.PickListItems.FirstOrDefault(p => p.FilterData != null)?.FilterData;
                    var dynamicPickList = filter != null;
                    string dynamicPickListParent = null;

                    if (dynamicPickList)
                    {
                        // The parent is the first criterion with a FilterProperty in the filter's
                        // first group, as text, or null when no criterion has one.
                        dynamicPickListParent = filter.Groups.First().Criteria.Find(c => c.FilterProperty != null)?.FilterProperty.ToString();
                    }

                    var details = new PickListDefinitionData
                    {
                        ReadStyle = displayStyle,
                        EditStyle = multiSelectDisplayStyle,
                        AllowMultiSelect = multiSelect,
                        IsBuildOnFocus = false,
                        AllowOther = other,
                        SortOrder = PickListSortOrder.Defined.ToString(),
                        Items = pickList.PickListItems.ToArray(),
                        MultiSelectOtherWidth = null,
                        IsMultiColumn = false,
                        IsDynamicPickList = dynamicPickList,
                        DynamicPickListParent = dynamicPickListParent
                    };

                    // Assigning through the indexer means a later list with the same name replaces
                    // an earlier one.
                    pickLists[pickList.PickListName] = details;
                }
            }

            return pickLists;
        }

        /// <summary>
        /// Tries an exact Caption match, then an ExpressionCaption match, then the Caption with its
        /// last hyphen suffix removed; for "Pump-2" with neither match it looks for Caption "Pump".
        /// </summary>
        private static MetaPropertyKeyToken ResolveFilterProperty(string dynamicPickListCaption, IEnumerable<FieldComputerFrame> frames)
        {
            // Empty captions and the literals .t. and .f., in any letter case, resolve to null
            // without a lookup.
            if (string.IsNullOrEmpty(dynamicPickListCaption) || dynamicPickListCaption.ToLower() == ".t." || dynamicPickListCaption.ToLower() == ".f.")
            {
                return null;
            }

            var promptData = frames.SelectMany(f => f.FrameData).FirstOrDefault(fd => fd.Caption == dynamicPickListCaption);

            // If no match is found, try looking for the caption in ExpressionCaption field
            if (promptData == null && dynamicPickListCaption.Contains("-"))
            {
                promptData = frames.SelectMany(f => f.FrameData).FirstOrDefault(fd => fd.ExpressionCaption == dynamicPickListCaption);

                // If no match is found, resolve metatable by trimming child ordinal if available
                if (promptData == null)
                {
                    // LastIndexOf cannot return -1 here because this branch requires a hyphen;
                    // everything from the last hyphen onward is dropped.
                    var nonIndexedDynamicPickListCaption = dynamicPickListCaption.Substring(0, dynamicPickListCaption.LastIndexOf('-'));

                    promptData = frames.SelectMany(f => f.FrameData).Where(fd => fd.Caption == nonIndexedDynamicPickListCaption).ToList().FirstOrDefault();
                }
            }

            if (promptData == null)
            {
                // Unlike the .t./.f. case, a caption that matches nothing throws instead of
                // returning null.
                throw new IxrorioException("Could not locate prompt data for caption '{0}'", dynamicPickListCaption);
            }

            return promptData.MetaPropertyKey().ToToken();
        }

        public string GetPickListFilePath(string dataFilePath)
        {
            return _pickListLoadController.GetPickListFilePath(dataFilePath);
        }

        public string GetPickListFileName(string dataFilePath)
        {
            return _pickListLoadController.GetPickListFileName(dataFilePath);
        }

        public string GetPickListFileExtension()
        {
            return ".{0}".FormatWith(DataViewerConstants.PickListFileExt.ToUpper());
        }
    }
}
