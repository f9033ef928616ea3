/*
 * Turns rows of an IDataReader into Domain objects. Init must come first: it keeps the reader and
 * finds the ordinal of each known column. Read then advances one row and fills the mapped
 * properties, and ReadAll repeats Read until it returns null.
 */
namespace Ixrorio.Metadata.SystemOptions.DataReaders
{
  using System.Collections.Generic;
  using System.Data;

  using Meldemex.Core.Data;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  /// <inheritdoc />
  public class DomainDataReader : IDtoDataReader<Domain>
  {
    private readonly OrdinalMapping _ordinalMapping = new OrdinalMapping();

    private IDataReader _dataReader;

    public void Init(IDataReader reader)
    {
      _dataReader = reader;

      for (var i = 0; i < reader.FieldCount; i++)
      {
        // Names are lowercased with the invariant culture, so "LdapPath" and "LDAPPATH" both map.
        // Other columns are ignored, and a repeated name keeps its last ordinal.
        switch (reader.GetName(i).ToLowerInvariant())
        {
        case "id":
          _ordinalMapping.Id = i;
          break;
        case "ldappath":
          _ordinalMapping.LdapPath = i;
          break;
        case "name":
          _ordinalMapping.Name = i;
          break;
        }
      }
    }

    /// <inheritdoc />
    public Domain Read()
    {
      // Returns null before Init has run or once the rows run out, which is what ends the ReadAll
      // loop.
      if (_dataReader == null || !_dataReader.Read())
        return null;

      var item = new Domain();

      // Id gets no DBNull check, so that column must hold a non-null Guid.
      if (_ordinalMapping.Id.HasValue)
        item.Id = _dataReader.GetGuid(_ordinalMapping.Id.Value);
      if (_ordinalMapping.LdapPath.HasValue)
        item.LdapPath = _dataReader[_ordinalMapping.LdapPath.Value] == System.DBNull.Value ? null : _dataReader.GetString(_ordinalMapping.LdapPath.Value);
      if (_ordinalMapping.Name.HasValue)
        item.Name = _dataReader[_ordinalMapping.Name.Value] == System.DBNull.Value ? null : _dataReader.GetString(_ordinalMapping.Name.Value);
      return item;
    }

    /// <inheritdoc />
    public IEnumerable<Domain> ReadAll()
    {
      if (_dataReader == null)
        return null;

      var items = new List<Domain>();

      Domain item;
      while ((item = Read()) != null)
      {
        items.Add(item);
      }

      return items;
    }

    private class OrdinalMapping
    {
      public int? Id;
      public int? LdapPath;
      public int? Name;
    }
  }
}
