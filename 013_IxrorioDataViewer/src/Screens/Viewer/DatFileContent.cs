/*
 * Holds the parsed content of a field computer data file and keeps a facility code to facility
 * name map in step with its frames. Assigning Frames rebuilds that map at once. For version 7
 * files, the rebuild first gives each frame a facility code made from its facility name, and gives
 * each frame data row a code of its own. It then collects code and name pairs from the frames,
 * fills in empty frame names from those pairs, and adds the built-in default pairs last.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Contracts.Metadata.MetaProperties.Types;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class DatFileContent
    {
        public DatFileContent()
        {
            // Sorts starts as an empty array, so readers see no entries rather than null until a
            // value is assigned.
            Sorts = new string[] { };
        }
        /// <summary>
        /// Fallback names, added only for codes that no frame supplies, so a name taken from the
        /// frames wins over the default for the same code.
        /// </summary>
        private static readonly IDictionary<string, string> DefaultFacilityCodesToNameMap = new Dictionary<string, string>()
            {                    
                    {"MP", "Test Point Inspection Detail"},
                    {"IL", "In Line Inspection"},
                    {"AC", "Alternating Current Voltage Gradient"},
                    {"DC", "Direct Current Voltage Gradient"},
                    {"CC", "Alternating Current Current Attenuation"},
                    {"CI", "Close Interval Inspection"},
                    {"PN", "Pearson Survey"},
                    {"SR", "Soil Resistivity"},
                    {"AI", "Ac Close Interval Inspection"},
                    {"TP", "Test Point"},
                    {"VL", "Valve"},
                    {"PR", "Pressure Regulator"},
                    {"RT", "Rectifier"},
                    {"CP", "Coupon"},
                    {"WT", "Samples"},
                    {"IH", "Inhibitor Injector"},
                    {"PB", "Probe"},
                    {"LS", "Leak Survey"},
                    {"RV", "Relief Valve"},
                    {"BD", "Foreign Bond"},
                    {"TK", "Tank"},
                    {"AT", "Atmospheric"},
                    {"GN", "Galvanic Anode"},
                    {"VS", "VisualSite"},
                    {"PI", "Dig Site"},
                    {"PL", "Patrol Leak Survey"},
                    {"PC", "Pop Class"},
                    {"XG", "Crossing"},
                    {"NG", "Rectifier Negative"},
                    {"IA", "Rectifier Anode"}
            };    
        
        
        
        
        public string DatFileName { get; set; }

        public string DatFilePath { get; set; }

        public HeaderFileContent Header { get; set; }

        public IDictionary<string, PickListDefinitionData> PickLists { get; set; }

        public string[] Sorts { get; set; }

        private FieldComputerFrame[] _frames;
        public FieldComputerFrame[] Frames
        {
            get { return _frames; }
            // Each assignment rebuilds the facility map, so the map always matches the frames last
            // given.
            set
            {
                _frames = value;
                BuildFacilityCodeToNameMap();
            }
        }

        /// <summary>
        /// Stays null until a non-empty frame array is assigned.
        /// </summary>
        private IDictionary<string, string> _facilityCodeToNameMap { get; set; }

        public DataViewerFile History { get; set; }

        private void BuildFacilityCodeToNameMap()
        {
            // With no frames the method returns before touching the map, so the map from an
            // earlier assignment, or null, is kept.
            if (Frames == null || Frames.Length < 1) return;
            // The list holds the same frame objects, so the codes written in the version 7 block
            // below are seen by the queries after it.
            var list = Frames.ToList();

            //Create acceptable facility codes from facility names for IXRORIO7 files.
            if (IsIxrorio7())
            {
                // Caches one code per distinct name; the shared counter numbers names in order of
                // first appearance, e.g. names Test Point, Rectifier, Valve, Test Point become 01,
                // RT, 02, 01.
                IDictionary<string, string> dict = new ConcurrentDictionary<string, string>();
                int counter = 0;
                foreach (var frame in _frames)
                {
                    var facName = frame.FacilityName;
                    if (!dict.ContainsKey(facName))
                    {
                        dict.Add(facName, CreateFacCode(facName, ref counter));
                    }
                    frame.FacilityCode = dict[facName];
                    foreach (var frampromptdata in frame.FrameData)
                    {
                        // Rows from the negative and anode tables get NG or IA, and all other rows
                        // take the frame's code.
                        frampromptdata.FacilityCode = AssignFacilityCode(frame.FacilityCode, frampromptdata.Table);
                    }
                }
            }


            // Distinct drops repeated identical pairs, but one code paired with two different
            // names makes ToDictionary throw, so each code must carry a single name.
            var facilityCodeToNameMap = list.Where(f => !string.IsNullOrEmpty(f.FacilityName) && !string.IsNullOrEmpty(f.FacilityCode))
                                            .Select(f => new { f.FacilityCode, f.FacilityName })
                                            .Distinct()
                                            .ToDictionary(f => f.FacilityCode, f => f.FacilityName);
            // ToList fixes the set of frames to update before any name is changed.
            foreach (var f in list.Where(f => string.IsNullOrEmpty(f.FacilityName) && facilityCodeToNameMap.ContainsKey(f.FacilityCode)).ToList())
            {
                f.FacilityName = facilityCodeToNameMap[f.FacilityCode];
            }
            foreach (var key in DefaultFacilityCodesToNameMap.Keys)
            {
                if (!facilityCodeToNameMap.ContainsKey(key))
                {
                    facilityCodeToNameMap.Add(key, DefaultFacilityCodesToNameMap[key]);
                }
            }
            _facilityCodeToNameMap = facilityCodeToNameMap;
        }




        /// <summary>
        /// Table names are compared exactly and case-sensitively; any other table keeps the frame's
        /// code.
        /// </summary>
        private static string AssignFacilityCode(string facilityCode, string table)
        {
            if (table == "neginsp" || table == "neginfo")
                return "NG";
            if (table == "ianinsp" || table == "ianinfo")
                return "IA";
            return facilityCode;
        }

        /// <summary>
        /// A name of rectifier in any case maps to RT without using up a number; others
        /// pre-increment the counter, so the first gives 01, and the hundredth gives 100 because
        /// padding only fills up to two digits.
        /// </summary>
        private static string CreateFacCode(string facilityName, ref int i)
        {
            if (facilityName.ToLowerInvariant() == "rectifier")
                return "RT";
            else
                return (++i).ToString().PadLeft(2, '0');
        }

        public bool IsIxrorio7()
        {
            return GetDatFileVersion() == 7;
        }

        /// <summary>
        /// With no frames this reports version 8; otherwise only the first frame's Version is read,
        /// and later frames are not consulted.
        /// </summary>
        public int GetDatFileVersion()
        {
            if (_frames == null || !_frames.Any())
                return 8;
            return _frames.FirstOrDefault().Version;

        }

        /// <summary>
        /// Hands out the stored dictionary itself, so changes made by a caller show up in this
        /// object.
        /// </summary>
        public IDictionary<string, string> GetFacilityCodeToNameMap()
        {
            return _facilityCodeToNameMap;
        }
    }
}
