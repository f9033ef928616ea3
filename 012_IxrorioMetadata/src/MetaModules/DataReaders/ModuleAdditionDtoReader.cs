/*
 * Turns data reader rows into ModuleAddition objects. Init records the ordinal of each known
 * column, matching names without regard to case. Read then advances the reader and fills only the
 * properties whose column was found, leaving the rest at their defaults. ReadAll repeats Read
 * until it returns null. If Init was not called first, both reads return null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Meldemex.Core.Data;
using Ixrorio.Metadata.MetaModules.Additions;

namespace Ixrorio.Metadata.MetaModules.DataReaders
{
    public class ModuleAdditionDtoReader : IDtoDataReader<ModuleAddition>
    {
        /// <summary>
        /// One mapping per reader instance: Init fills it and Read consults it.
        /// </summary>
        private readonly OrdinalMapping _ordinalMapping = new OrdinalMapping();
        private IDataReader _dataReader;

        public void Init(IDataReader reader)
        {
            _dataReader = reader;
            for(var i = 0; i < reader.FieldCount; i++)
            {
                // Lowercasing makes the match case-insensitive, so SortOrder and SORTORDER map the
                // same way. Unknown columns are ignored.
                var columnName = reader.GetName(i).ToLowerInvariant();
                switch(columnName)
                {
                    case "id":
                        _ordinalMapping.Id = i;
                        break;
                    case "isuserdefined":
                        _ordinalMapping.IsUserDefined = i;
                        break;
                    case "modulecode":
                        _ordinalMapping.ModuleCode = i;
                        break;
                    case "name":
                        _ordinalMapping.Name = i;
                        break;
                    case "sortorder":
                        _ordinalMapping.SortOrder = i;
                        break;
                    case "color":
                        _ordinalMapping.Color = i;
                        break;
                }
            }
        }

        public ModuleAddition Read()
        {
            if(_dataReader == null)
                return null;
            // Returns null once the rows run out, which is how ReadAll knows to stop.
            if(!_dataReader.Read())
                return null;
            var result = new ModuleAddition();
            if(_ordinalMapping.Id.HasValue)
                result.Id = _dataReader.GetGuid(_ordinalMapping.Id.Value);
            if(_ordinalMapping.IsUserDefined.HasValue)
                result.IsUserDefined = _dataReader.GetBoolean(_ordinalMapping.IsUserDefined.Value);
            if(_ordinalMapping.ModuleCode.HasValue)
                result.ModuleCode = _dataReader[_ordinalMapping.ModuleCode.Value] == DBNull.Value ? null : _dataReader.GetString(_ordinalMapping.ModuleCode.Value);
            if(_ordinalMapping.Name.HasValue)
                result.Name = _dataReader[_ordinalMapping.Name.Value] == DBNull.Value ? null : _dataReader.GetString(_ordinalMapping.Name.Value);
            if(_ordinalMapping.SortOrder.HasValue)
                result.Order = _dataReader.GetInt32(_ordinalMapping.SortOrder.Value);
            if(_ordinalMapping.Color.HasValue)
                result.Color = _dataReader[_ordinalMapping.Color.Value] == DBNull.Value ? null : _dataReader.GetString(_ordinalMapping.Color.Value);
            return result;
        }

        public IEnumerable<ModuleAddition> ReadAll()
        {
            // Without Init, this returns null, not an empty list.
            if(_dataReader == null)
                return null;
            var result = new List<ModuleAddition>();
            ModuleAddition currentItem;
            while((currentItem = Read()) != null)
            {
                result.Add(currentItem);
            }
            return result;
        }

        /// <summary>
        /// Nullable ordinals: null means the column was not in the reader, so Read skips that
        /// property.
        /// </summary>
        private class OrdinalMapping
        {
            public int? Id;
            public int? IsUserDefined;
            public int? ModuleCode;
            public int? Name;
            public int? SortOrder;
            public int? Color;
        }
    }
}
