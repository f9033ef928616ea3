/*
 * Reads a pick list .dat file through the file service and turns each line into a named pick list.
 * Load stores the caller's property resolver in a property that BuildPickListItem reads later.
 * Each non-blank line, other than the sorting and search lists, is split on '³': the first part
 * names the list and the rest become items split on tabs. An item with a non-blank third field
 * also gets a filter built from that field.
 */
using System.Linq;
using System.Collections.Generic;
using Meldemex.Core.FileSystem;
using Meldemex.Core.Services;
using Ixrorio.Contracts.Metadata.MetaProperties.Types;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    using System;

    public class DatPickListLoadingStrategy : IPickListLoadingStrategy
    {
        private readonly IDatFileService _datFileService;

        public DatPickListLoadingStrategy(IDatFileService datFileService)
        {
            _datFileService = datFileService;
        }

        public bool CanHandle(string fileExtension)
        {
            // The comparison ignores case and a leading dot, so both the raw constant and the upper-cased dotted
            // extension can be matched.
            return fileExtension.TrimStart('.').ToLowerInvariant() == DataViewerConstants.PickListFileExt.ToLowerInvariant();
        }

        /// <summary>
        /// Set at the start of each Load and read while items are built. ParsePickList ends with
        /// ToArray, so the resolver is called before Load returns rather than on later enumeration.
        /// </summary>
        private Func<string, MetaPropertyKeyToken> ResolveFilterProperty { get; set; }

        public IEnumerable<PickListData> Load(string filePath, Func<string, MetaPropertyKeyToken> resolveFilterProperty)
        {
            ResolveFilterProperty = resolveFilterProperty;
            // A null, empty or absent path throws here, while a null return below means the file
            // service gave back nothing.
            if (string.IsNullOrEmpty(filePath) || !SystemFile.Exists(filePath))
            {
                // pick list file does not exists
                throw new PickListFileMissingException("Failed to locate file at '{0}'", filePath);
            }

            var datFileStructure = _datFileService.Read(filePath);
            if (datFileStructure == null)
            {
                //pick list info is not available
                return null;
            }
           
            var pickListDataCollection = new List<PickListData>();

            foreach (var datFileRawData in datFileStructure)
            {
                // Lines starting with _SortingList or _SearchList hold other data
                // (DatSortItemsLoader reads the sorting list) and are skipped. For example,
                // 'Colors³R\tRed³G\tGreen' yields a list named Colors with items R/Red and
                // G/Green.
                if (!string.IsNullOrWhiteSpace(datFileRawData)
                    && !datFileRawData.StartsWith("_SortingList") && !datFileRawData.StartsWith("_SearchList"))
                {
                    var datFileRawDataParts = datFileRawData.Split('³');
                    var pickListId = datFileRawDataParts[0];
                    // Blank parts, such as the one after a trailing separator, are dropped before
                    // parsing.
                    var pickListItems = ParsePickList(datFileRawDataParts.Skip(1).Where(p => !string.IsNullOrWhiteSpace(p)));
                    pickListDataCollection.Add(new PickListData
                    {
                        PickListName = pickListId,
                        PickListItems = pickListItems
                    });
                }
            }

            return pickListDataCollection;
        }

        private IEnumerable<PickListItemData> ParsePickList(IEnumerable<string> itemParts)
        {
            return itemParts
                .Select(itemPart => itemPart.Split('\t'))
                .Select(BuildPickListItem)
                .ToArray();
        }

        private PickListItemData BuildPickListItem(string[] valueDisplayExpr)
        {
            // Every item has key and display fields; an item with only one field shows its key
            // as the display.
            if (valueDisplayExpr.Length > 2 && !string.IsNullOrWhiteSpace(valueDisplayExpr[2]))
            {
                // Each parsed entry supplies a key and a value, and each entry becomes one
                // is-equal-to criterion.
                var groups = DynamicPickListFilterParser.Parse(valueDisplayExpr[2]);

                var filterData = new FilterData()
                {
                    Groups = new[]
                    {
                        new FilterGroupData()
                        {
                            // All criteria sit in a single group joined with And. An entry with an
                            // empty key gets a null property without calling the resolver. The
                            // second argument is the literal with each '.f.' replaced by '.t.', so
                            // 'x.f.' becomes 'x.t.'.
                            GroupOperator = FilterGroupOperator.And,
                            Criteria = groups.Select(m => new FilterCriterionData()
                            {
                                FilterProperty = !string.IsNullOrEmpty(m.Key) ? ResolveFilterProperty(m.Key) : null,
                                FilterOperator = FilterOperator.IsEqualTo,
                                ArgumentValue1 = new FilterExpressionData()
                                {
                                    LiteralValue = m.Value
                                },
                                ArgumentValue2 = new FilterExpressionData()
                                {
                                    LiteralValue = m.Value.Replace(".f.", ".t.")
                                }
                            }).ToArray()
                        }
                    }
                };
                return new PickListItemData() { Key = valueDisplayExpr[0], Display = valueDisplayExpr[1], FilterData = filterData };
            }

            // Also reached when a third field exists but is blank, so 'R\tRed\t ' gives key R,
            // display Red and no filter.
            return new PickListItemData() { Key = valueDisplayExpr[0], Display = valueDisplayExpr.Length > 1 ? valueDisplayExpr[1] : valueDisplayExpr[0] }; 
        }
    }
}
