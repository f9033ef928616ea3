/*
 * Turns a sub-table property's stored XML into a SubTableDefinition and into fixed-width text.
 * SubTableDefinitionOutput parses the XML. The attributes of the first Layout element become the
 * column map, with names as keys and widths as values, and each Item element becomes a row keyed
 * by its index. Rows take one of three shapes: milepost tables get a formatted milepost column,
 * schedule settings get friendly labels, and anything else is copied as is.
 * GetSubTableDisplayValue builds on SubTableDefinitionOutput and pads each cell to its column
 * width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.SubTables;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaScheduling;
using static Ixrorio.Metadata.Wkmk;
using Meldemex.Core.Extensions;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public class SubTableExpression
    {
        private static readonly MetaPropertyKey FacilityTypeKey = Wkmk.Facility.FacilityType;
        private static readonly MetaPropertyKey ScheduleSettingsKey = Wkmk.FacilityInformation.ScheduleSettings;

        public static SubTableDefinition SubTableDefinitionOutput(IPropertyModel key, IExpressionScope cx)
        {
            // A null value means the row has no sub-table: SubTableDefinitionOutput returns null
            // and GetSubTableDisplayValue returns an empty string.
            var xmlStringValue = cx.GetRowValue(key.ToTraitType<TraitType.Value>());
            if (xmlStringValue == null)
            {
                return null;
            }
            var xml = xmlStringValue.ToString();
            var grid = new StringTable();

            var doc = new XmlDocument();
            // With no resolver, external resources referenced by the XML are not fetched while it
            // loads.
            doc.XmlResolver = null;
            doc.Load(GetXmlStream(xml));
            // Only the first Layout element counts. Its attribute values are later parsed as
            // integer column widths.
            var layout = doc.GetElementsByTagName("Layout").Item(0);
            var columns = new Dictionary<string, string>();
            foreach (var xmlAttribute in layout.Attributes)
            {
                var x = (XmlAttribute)xmlAttribute;
                columns.Add(x.Name, x.Value);
            }

            var items = doc.GetElementsByTagName("Item");

            //Convert Milepost and hash to give it the same behavior as Facility_Pipeline.PipelineMileposts
            if (columns.ContainsKey("milepost"))
            {
                // Read once, since every item in the table shares the row's pipeline and facility
                // type.
                var pipelineId = (Guid?)cx.GetRowValue(Wkmk.Pipeline.Id);
                var facilityType = (string)cx.GetRowValue(FacilityTypeKey);
                for (var i = 0; i < items.Count; i++)
                {
                    var row = new StringRow();
                    // Reset for each item so one item's Point never carries over to the next.
                    long? point = null;
                    foreach (var itemAttribute in items[i].Attributes)
                    {
                        var xmlAttribute = (XmlAttribute)itemAttribute;
                        if (xmlAttribute.Name == "Point")
                        {
                            // An empty Point attribute becomes null rather than failing
                            // Convert.ToInt64.
                            point = string.IsNullOrEmpty(xmlAttribute.Value) ? (long?)null : Convert.ToInt64(xmlAttribute.Value);
                        }
                        else if (xmlAttribute.Name == "Alpha")
                        {
                            var alpha = xmlAttribute.Value;
                            // Depends on attribute order: Point must come before Alpha, because
                            // the point is consumed when Alpha is met. Point gets no column of its
                            // own; the pair becomes a single formatted "milepost" column, trimmed
                            // of trailing spaces.
                            row.Add("milepost", MilepostExpressions.GetFormattedMilepost(cx, point, alpha, facilityType, pipelineId.Value, false).TrimEnd());
                        }
                        else
                        {
                            row.Add(xmlAttribute.Name, xmlAttribute.Value);
                        }
                    }
                    grid.Add(i, row);
                }
            }
            
            //Converts ScheduleSettings to a friendly interval name and month name
            else if (key.MetaPropertyKey == ScheduleSettingsKey)
            {
                // Schedule items are read by attribute position, not by name: 0 task, 1 interval,
                // 2 years, 3 months, 4 last. The columns are then added in display order: task,
                // interval, years, months, last.
                var scheduleLabelProvider = cx.Get<ITimeBetweenSurveysValueProvider>();
                for (var i = 0; i < items.Count; i++)
                {
                    var row = new StringRow();
                    var task = items[i].Attributes[0];
                    row.Add(task.Name, $"{task.Value} ");

                    var years = items[i].Attributes[2];
                    var months = items[i].Attributes[3];
                    var userInterval = items[i].Attributes[1];
                    var last = items[i].Attributes[4];
                    // Years and interval must both parse as integers; together they pick the
                    // friendly interval label.
                    var scheduleLabel = scheduleLabelProvider.GetFriendlyNameFor(Convert.ToInt32(years.Value),
                        Convert.ToInt32(userInterval.Value));

                    row.Add(userInterval.Name, $"{scheduleLabel} ");
                    // The years column is left blank because the interval label already covers it.
                    row.Add(years.Name, " ");
                    var monthEnumAsInt = string.IsNullOrEmpty(months.Value) ? (int?)null : Convert.ToInt32(months.Value);
                    // Converts the month number to its full month name in the current culture
                    // through a date on the 1st of the current year. For example, 3 gives "March"
                    // in English. The number must be 1–12, or the DateTime constructor throws. An
                    // empty value gives an empty name.
                    var monthAsString = monthEnumAsInt.HasValue ? new DateTime(DateTime.Now.Year, monthEnumAsInt.Value, 1).ToString("MMMM") : string.Empty;
                    row.Add(months.Name, $"{monthAsString} ");

                    row.Add(last.Name, last.Value);
                    grid.Add(i, row);
                }
            }
            else
            {
                // Generic tables copy every item attribute, by name, into the row.
                for (var i = 0; i < items.Count; i++)
                {
                    var row = new StringRow();
                    foreach (var columnAttribute in items[i].Attributes)
                    {
                        var x = (XmlAttribute)columnAttribute;
                        row.Add(x.Name, x.Value);
                    }
                    grid.Add(i, row);
                }
            }

            return new SubTableDefinition(columns, grid);
        }
        
        private static System.IO.MemoryStream GetXmlStream(string xml)
        {
            // Encodes as UTF-8, so non-ASCII characters in the stored XML survive parsing.
            return new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml));
        }
        /// <summary>
        /// Renders one text line per row. The first cell is left-aligned and padded on the right;
        /// later cells are right-aligned. Each cell is as wide as its Layout width plus one. For
        /// example, widths "5" and "3" with values "A1" and "7" give "A1    " followed by "   7".
        /// Padding never shortens a longer value. Every row key must exist in Layout, or the column
        /// lookup throws KeyNotFoundException.
        /// </summary>
        public static string GetSubTableDisplayValue(IPropertyModel key, IExpressionScope s)
        {
            var subTableDefinition = SubTableDefinitionOutput(key, s);
            if (subTableDefinition == null)
            {
                return string.Empty;
            }
            var subTableGrid = subTableDefinition.GridItemsSource;
            Dictionary<string, string> columnLengths = subTableDefinition.Columns;
            var displayString = new System.Text.StringBuilder();
            foreach(var key1 in subTableGrid.Keys)
            {
                var subTableRow = subTableGrid[key1];
                var rowAsStrings = new System.Text.StringBuilder();
                for (var i = 0; i < subTableRow.Keys.Count; i++)
                {
                    string stringKey = subTableRow.Keys.ElementAt(i);
                    var value = Convert.ToInt32(columnLengths[stringKey]) + 1;//SubTableHeaderGridView adds 1 to amount of characters
                    string valueAsString = subTableRow[stringKey];
                    
                    if (i == 0)
                        rowAsStrings.Append(valueAsString.PadRight(value));
                    else
                    {
                        rowAsStrings.Append(valueAsString.PadLeft(value));
                    }
                }
                displayString.AppendLine(rowAsStrings.ToString());
            }


            return displayString.ToString();
        }
    }
}
