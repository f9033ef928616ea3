/*
 * Holds the column descriptor array and answers lookups against it, caching each answer.
 * GetColumnDescriptors(facilityCode) and GetColumnDescriptor compute a result from the current
 * array the first time a key is requested and store it. Later calls return the stored result until
 * ClearCache empties both maps. ClearCache also resets the array to empty, so it has to run before
 * SetColumnDescriptors, not after, or the new descriptors are discarded.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Metadata
{
    public class ColumnDescriptorProviderModel : IColumnDescriptorProviderModel
    {
        #region Fields

        /// <summary>
        /// Per facility code, the filtered descriptors computed by GetColumnDescriptors(string); an
        /// entry is added on first request even when the filter matched nothing.
        /// </summary>
        private Dictionary<string, IColumnDescriptorModel[]> _columnDescriptorModelToFacilityCodeMap;
        private Dictionary<ColumnDescriptorLookupKey, IColumnDescriptorModel> _columnDescriptorLookupModelMap;
        private IColumnDescriptorModel[] _columnDescriptors;

        #endregion

        #region Properties

        public Dictionary<string, IColumnDescriptorModel[]> ColumnDescriptorModelToFacilityCodeMap
        {
            get
            {
                if (_columnDescriptorModelToFacilityCodeMap == null)
                {
                    _columnDescriptorModelToFacilityCodeMap = new Dictionary<string, IColumnDescriptorModel[]>();
                }
                return _columnDescriptorModelToFacilityCodeMap;
            }
        }

        public Dictionary<ColumnDescriptorLookupKey, IColumnDescriptorModel> ColumnDescriptorLookupModelMap
        {
            get
            {
                if (_columnDescriptorLookupModelMap == null)
                {
                    _columnDescriptorLookupModelMap = new Dictionary<ColumnDescriptorLookupKey, IColumnDescriptorModel>();
                }
                return _columnDescriptorLookupModelMap;
            }
        }
        
        /// <summary>
        /// Never returns null: an unset or null array is replaced by an empty one, so the LINQ
        /// filters below always have a source.
        /// </summary>
        public IColumnDescriptorModel[] ColumnDescriptors
        {
            get
            {
                if (_columnDescriptors == null)
                {
                    _columnDescriptors = new IColumnDescriptorModel[0];
                }
                return _columnDescriptors;
            }
        }

        #endregion

        #region Public methods

        public IColumnDescriptorModel[] GetColumnDescriptors()
        {
            return ColumnDescriptors;
        }
        
        public IColumnDescriptorModel[] GetColumnDescriptors(string facilityCode)
        {
            // A null facilityCode makes the dictionary lookup throw ArgumentNullException.
            if (!ColumnDescriptorModelToFacilityCodeMap.ContainsKey(facilityCode))
            {
                ColumnDescriptorModelToFacilityCodeMap[facilityCode] = ColumnDescriptors.Where(x => x.FacilityCode == facilityCode).ToArray();
            }
            
            return ColumnDescriptorModelToFacilityCodeMap[facilityCode];
        }

        public void SetColumnDescriptors(IColumnDescriptorModel[] columnDescriptors)
        {
            _columnDescriptors = columnDescriptors;
        }

        public IColumnDescriptorModel GetColumnDescriptor(ColumnDescriptorLookupKey key)
        {
            if (!ColumnDescriptorLookupModelMap.ContainsKey(key))
            {
                // A null or empty FacilityCode in the key matches any facility, so the first
                // descriptor in array order with that Table and Field wins; when nothing matches,
                // null is cached and returned for that key.
                ColumnDescriptorLookupModelMap[key] = ColumnDescriptors.FirstOrDefault(x => x.Table == key.Table && x.Field == key.Field
                    && (x.FacilityCode == key.FacilityCode || string.IsNullOrEmpty(key.FacilityCode)));
            }
            
            return ColumnDescriptorLookupModelMap[key];
        }

        public void ClearCache()
        {
            ColumnDescriptorLookupModelMap.Clear();
            ColumnDescriptorModelToFacilityCodeMap.Clear();
            _columnDescriptors = Enumerable.Empty<IColumnDescriptorModel>().ToArray();
        }
        #endregion
    }
}
