using System;
using System.IO;
using System.Linq;
using Ixrorio.Core;

namespace SurveyViewer.Tests
{
    /// <summary>
    /// A handheld survey as the tests write it: a version 8 DAT (fields split by char 179) with its
    /// .VLS (pick lists and sorts) and .HDR (survey settings), in Windows-1252, in a temp folder.
    /// Frame 1 is an existing test point with readings on page 1 and a repair on page 2; frame 2 a
    /// new one with no pipeline id. The caption-only row after an existing site's L row, and a new
    /// site's caption less its last word, name the facility type.
    /// </summary>
    public class Survey : IDisposable
    {
        public const char Sep = (char)179;
        public const string PipelineId = "6f1c2a9e-0b7d-4c1e-9a55-3e2d1f0a7b11";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "survey-" + Guid.NewGuid().ToString("N"));

        public static string Row(params (int Column, string Value)[] cells)
        {
            var row = new string[cells.Max(c => c.Column) + 1];
            foreach (var cell in cells) row[cell.Column] = cell.Value;
            return string.Join(Sep.ToString(), row.Select(x => x ?? ""));
        }

        private static string Prompt(string caption, string value, string dataType, string page, string table, string field,
            string facilityCode = "TP", string pickList = null, bool dated = false, string minMax = null, string required = null, string site = null) =>
            Row((0, caption), (1, value), (3, dataType), (9, page), (12, dated ? "05/01/2024" : null), (13, dated ? "10:20:00" : null),
                (15, minMax), (17, pickList), (20, site), (21, table), (22, field), (23, "8"), (26, facilityCode), (33, required));

        public static readonly string[] Dat =
        {
            Row((0, "TP 101"), (7, "L"), (12, "05/01/2024"), (13, "10:15:00"), (20, "2,3"), (23, "8"), (26, "TP"), (29, PipelineId)),
            Row((0, "Test Point")),
            "",
            Prompt("Milepost", "12.5", "N(10,2)", "1", "Facility_Pipeline", "Facility_PipelineMilepost", site: "2,3"),
            Prompt("Structure P/S", "-0.850", "V", "1", "TestPointInspection", "StructurePS", dated: true, minMax: "-3,0", required: "Y"),
            Prompt("Condition", "GOOD", "V", "1", "TestPointInspection", "Condition", pickList: "COND", dated: true),
            Prompt("Latitude", "0.000000", "GLAT", "1", "TestPointInformation", "Latitude"),
            Prompt("Name", "Main St", "C(50)", "1", "Facility", "FacilityName", facilityCode: null),
            Prompt("Repair", "A", "V", "2", "FacilityMaintenance", "FacilityMaintenanceRepairCode", pickList: "REPAIR", dated: true),
            Row((0, "New Test Point 7"), (7, "L"), (20, "1,9"), (23, "8"), (26, "TP")),
            Prompt("Milepost", "14.0", "N(10,2)", "1", "Facility_Pipeline", "Facility_PipelineMilepost", site: "1,9"),
            Prompt("Structure P/S", "-1.100", "V", "1", "TestPointInspection", "StructurePS", dated: true, minMax: "-3,0", required: "Y"),
            Prompt("Condition", "", "V", "1", "TestPointInspection", "Condition", pickList: "COND", dated: true),
        };

        public static readonly string[] Vls =
        {
            "_SortingList" + Sep + "Route" + Sep + Sep + "Milepost",
            "COND" + Sep + "GOOD\tGood" + Sep + "POOR\tPoor" + Sep,
            "REPAIR" + Sep + "A\tAnode\t[Condition] == 'POOR'" + Sep + "B\tBond",
            "_SearchList" + Sep + "Milepost",
        };

        public static readonly string[] Hdr =
        {
            "Onoff_cycle_begins_with_ON = Y",
            "Survey Name = Spring 2024",
            "no separator here",
            "a=b=c",
            "Survey Name = Fall 2024",
        };

        public Survey() { Directory.CreateDirectory(Folder); }

        public string At(string name) => Path.Combine(Folder, name);

        /// <summary>Writes lines in the handheld's encoding; returns the file's path.</summary>
        public string Write(string name, params string[] lines)
        {
            File.WriteAllLines(At(name), lines, Constants.FieldComputerOutputFileEncoding);
            return At(name);
        }

        /// <summary>site.dat with its site.VLS and site.HDR.</summary>
        public string WriteAll(string name = "site")
        {
            Write(name + ".VLS", Vls);
            Write(name + ".HDR", Hdr);
            return Write(name + ".dat", Dat);
        }

        public void Dispose() { try { Directory.Delete(Folder, true); } catch (IOException) { } }
    }
}
