/*
 * Reads FacilityAddition objects from an ADO.NET IDataReader by column name rather than by
 * position. Init must be called first: it scans the reader's columns once, ignoring case, and
 * records each known column's ordinal in a private OrdinalMapping. Read then advances the reader
 * one row and fills only the properties whose column was found, so a result set may leave columns
 * out or order them freely. ReadAll repeats Read until it returns null and gathers the rows into a
 * list.
 */
using Meldemex.Core.Data;
using System;
using System.Collections.Generic;
using Ixrorio.Metadata.MetaFacilities.Additions;

// ReSharper disable once CheckNamespace
namespace Ixrorio.Metadata.MetaFacilities.DataReaders
{
  public class FacilityAdditionDtoReader : IDtoDataReader<FacilityAddition>
  {
    /// <summary>
    /// Set by Init; until then Read and ReadAll return null. Nothing in this class closes or
    /// disposes it, so the caller keeps ownership of the reader.
    /// </summary>
    private System.Data.IDataReader _dataReader;

    public void Init(System.Data.IDataReader reader)
    {
      _dataReader = reader;

      for(int index=0; index<reader.FieldCount; index++)
      {
        string columnName = reader.GetName(index);
        // Names are lower-cased with the invariant culture, so "FacilityCode" and "FACILITYCODE"
        // both match. Columns with any other name are ignored, and if the same name occurs twice,
        // the later ordinal wins.
        switch(columnName.ToLowerInvariant()) 
        {
          case "id":
            _ordinalMapping.Id = index;
            break;
          case "isdeleted":
            _ordinalMapping.IsDeleted = index;
            break;
          case "israngedata":
            _ordinalMapping.IsRangeData = index;
            break;
          case "isroutable":
            _ordinalMapping.IsRoutable = index;
            break;
          case "isschedulable":
            _ordinalMapping.IsSchedulable = index;
            break;
          case "issendabletofieldcomputer":
            _ordinalMapping.IsSendableToFieldComputer = index;
            break;
          case "lastupdatedatetime":
            _ordinalMapping.LastUpdateDateTime = index;
            break;
          case "lastuserprofileid":
            _ordinalMapping.LastUserProfileId = index;
            break;
          case "longname":
            _ordinalMapping.LongName = index;
            break;
          case "module":
            _ordinalMapping.Module = index;
            break;
          case "name":
            _ordinalMapping.Name = index;
            break;
          case "shortname":
            _ordinalMapping.ShortName = index;
            break;
          // The sortorder column feeds the Order property in Read; there is no property called
          // SortOrder.
          case "sortorder":
            _ordinalMapping.SortOrder = index;
            break;
          case "createddatetime":
            _ordinalMapping.CreatedDateTime = index;
            break;
          case "createduserprofileid":
            _ordinalMapping.CreatedUserProfileId = index;
            break;
          case "facilitycode":
            _ordinalMapping.FacilityCode = index;
            break;
        }
      }
    }

    public FacilityAddition Read()
    {
      // Returns null both before Init and once the reader has no rows left. ReadAll uses that null
      // to stop.
      if(_dataReader == null || ! _dataReader.Read()) return null;

      FacilityAddition dataToReturn = new FacilityAddition();
      // Id, the flags and SortOrder are read with typed getters and no DBNull check, unlike the
      // nullable columns below. A column that Init did not find leaves its property at its
      // default.
      if(_ordinalMapping.Id != null)
      { 
        dataToReturn.Id = _dataReader.GetGuid((int)_ordinalMapping.Id);
      }
      if(_ordinalMapping.IsDeleted != null)
      { 
        dataToReturn.IsDeleted = _dataReader.GetBoolean((int)_ordinalMapping.IsDeleted);
      }
      if(_ordinalMapping.IsRangeData != null)
      { 
        dataToReturn.IsRangeData = _dataReader.GetBoolean((int)_ordinalMapping.IsRangeData);
      }
      if(_ordinalMapping.IsRoutable != null)
      { 
        dataToReturn.IsRoutable = _dataReader.GetBoolean((int)_ordinalMapping.IsRoutable);
      }
      if(_ordinalMapping.IsSchedulable != null)
      { 
        dataToReturn.IsSchedulable = _dataReader.GetBoolean((int)_ordinalMapping.IsSchedulable);
      }
      if(_ordinalMapping.IsSendableToFieldComputer != null)
      { 
        dataToReturn.IsSendableToFieldComputer = _dataReader.GetBoolean((int)_ordinalMapping.IsSendableToFieldComputer);
      }
      if(_ordinalMapping.LastUpdateDateTime != null)
      { 
        // Nullable columns are compared with DBNull first, so a database NULL becomes a null
        // property. For example, a NULL LastUpdateDateTime yields default(DateTime?), which is
        // null.
        dataToReturn.LastUpdateDateTime = _dataReader[(int)_ordinalMapping.LastUpdateDateTime] == DBNull.Value ? default(DateTime?) : _dataReader.GetDateTime((int)_ordinalMapping.LastUpdateDateTime);
      }
      if(_ordinalMapping.LastUserProfileId != null)
      { 
        dataToReturn.LastUserProfileId = _dataReader[(int)_ordinalMapping.LastUserProfileId] == DBNull.Value ? default(Guid?) : _dataReader.GetGuid((int)_ordinalMapping.LastUserProfileId);
      }
      if(_ordinalMapping.LongName != null)
      { 
        dataToReturn.LongName = _dataReader[(int)_ordinalMapping.LongName] == DBNull.Value ? default(string) : _dataReader.GetString((int)_ordinalMapping.LongName);
      }
      if(_ordinalMapping.Module != null)
      { 
        dataToReturn.Module = _dataReader[(int)_ordinalMapping.Module] == DBNull.Value ? default(string) : _dataReader.GetString((int)_ordinalMapping.Module);
      }
      if(_ordinalMapping.Name != null)
      { 
        dataToReturn.Name = _dataReader[(int)_ordinalMapping.Name] == DBNull.Value ? default(string) : _dataReader.GetString((int)_ordinalMapping.Name);
      }
      if(_ordinalMapping.ShortName != null)
      { 
        dataToReturn.ShortName = _dataReader[(int)_ordinalMapping.ShortName] == DBNull.Value ? default(string) : _dataReader.GetString((int)_ordinalMapping.ShortName);
      }
      if(_ordinalMapping.SortOrder != null)
      { 
        dataToReturn.Order = _dataReader.GetInt32((int)_ordinalMapping.SortOrder);
      }
      if(_ordinalMapping.CreatedDateTime != null)
      { 
        dataToReturn.CreatedDateTime = _dataReader[(int)_ordinalMapping.CreatedDateTime] == DBNull.Value ? default(DateTime?) : _dataReader.GetDateTime((int)_ordinalMapping.CreatedDateTime);
      }
      if(_ordinalMapping.CreatedUserProfileId != null)
      { 
        dataToReturn.CreatedUserProfileId = _dataReader[(int)_ordinalMapping.CreatedUserProfileId] == DBNull.Value ? default(Guid?) : _dataReader.GetGuid((int)_ordinalMapping.CreatedUserProfileId);
      }
      if(_ordinalMapping.FacilityCode != null)
      { 
        dataToReturn.FacilityCode = _dataReader[(int)_ordinalMapping.FacilityCode] == DBNull.Value ? default(string) : _dataReader.GetString((int)_ordinalMapping.FacilityCode);
      }

      return dataToReturn;
    }

    /// <summary>
    /// Collects every row from the reader's current position onward. It returns null rather than an
    /// empty list when Init has not been called, and an empty list when no rows remain.
    /// </summary>
    public IEnumerable<FacilityAddition> ReadAll()
    {
      if(_dataReader == null) return null;
      var results = new List<FacilityAddition>();
      // Read's null result is the stop condition, so each row is read once and the reader is left
      // exhausted.
      for(var dataToReturn = Read(); dataToReturn != null; dataToReturn = Read())
      {
        results.Add(dataToReturn);
      }
      return results;
    }

    /// <summary>
    /// An ordinal stays null until Init finds its column, and a null ordinal makes Read skip that
    /// property. Init only assigns ordinals and never clears them, so a value from an earlier Init
    /// remains if a later reader lacks that column.
    /// </summary>
    private readonly OrdinalMapping _ordinalMapping = new OrdinalMapping();
    private class OrdinalMapping
    {
      public int? Id;
      public int? IsDeleted;
      public int? IsRangeData;
      public int? IsRoutable;
      public int? IsSchedulable;
      public int? IsSendableToFieldComputer;
      public int? LastUpdateDateTime;
      public int? LastUserProfileId;
      public int? LongName;
      public int? Module;
      public int? Name;
      public int? ShortName;
      public int? SortOrder;
      public int? CreatedDateTime;
      public int? CreatedUserProfileId;
      public int? FacilityCode;
    }
  }
}
