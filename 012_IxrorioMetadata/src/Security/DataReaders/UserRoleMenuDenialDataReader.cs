/*
 * Turns rows from an IDataReader into UserRoleMenuDenial objects. Init must be called first: it
 * records the reader and matches column names, case-insensitively, to ordinals. Read advances one
 * row and fills only the properties whose columns were found. ReadAll repeats Read until the rows
 * run out. Without Init, Read returns null and ReadAll returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Meldemex.Core.Data;

namespace Ixrorio.Metadata.Security.DataReaders
{
    public class UserRoleMenuDenialDataReader : IDtoDataReader<UserRoleMenuDenial>
    {
        private IDataReader _dataReader;

        public void Init(IDataReader reader)
        {
            _dataReader = reader;

            // Names are lower-cased before matching, so "UserRoleId" and "USERROLEID" both map.
            // Unrecognized columns are ignored. If two columns share a name, the later ordinal
            // wins.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                switch (reader.GetName(i).ToLowerInvariant())
                {
                    case "denialtype":
                        _ordinalMapping.DenialType = i;
                        break;
                    case "id":
                        _ordinalMapping.Id = i;
                        break;
                    case "menunodelevel":
                        _ordinalMapping.MenuNodeLevel = i;
                        break;
                    case "userroleid":
                        _ordinalMapping.UserRoleId = i;
                        break;
                    case "propertyname":
                        _ordinalMapping.PropertyName = i;
                        break;
                    case "modulecode":
                        _ordinalMapping.ModuleCode = i;
                        break;
                    case "facilitycode":
                        _ordinalMapping.FacilityCode = i;
                        break;
                    case "facilityspecificoutputid":
                        _ordinalMapping.FacilitySpecificOutputId = i;
                        break;
                    case "facilityspecificoutputinstanceid":
                        _ordinalMapping.FacilitySpecificOutputInstanceId =
                            i;
                        break;
                }
            }
        }

        public UserRoleMenuDenial Read()
        {
            // Null is returned both when Init was never called and when the reader has no more
            // rows. ReadAll relies on this to stop.
            if (_dataReader == null || !_dataReader.Read()) return null;

            var userRoleMenuDenial = new UserRoleMenuDenial();

            // A null ordinal means the column was absent. The property then keeps its default
            // instead of the read failing.
            if (_ordinalMapping.DenialType != null)
            {
                userRoleMenuDenial.DenialType = _dataReader.GetInt32(
                     (int)_ordinalMapping.DenialType);
            }

            if (_ordinalMapping.Id != null)
            {
                userRoleMenuDenial.Id = _dataReader.GetGuid(
                     (int)_ordinalMapping.Id);
            }

            if (_ordinalMapping.MenuNodeLevel != null)
            {
                userRoleMenuDenial.MenuNodeLevel = _dataReader.GetInt32(
                     (int)_ordinalMapping.MenuNodeLevel);
            }

            if (_ordinalMapping.UserRoleId != null)
            {
                userRoleMenuDenial.UserRoleId = _dataReader.GetGuid(
                     (int)_ordinalMapping.UserRoleId);
            }

            if (_ordinalMapping.PropertyName != null)
            {
                // The string columns are tested for DBNull, which is mapped to null before
                // GetString is called.
                userRoleMenuDenial.PropertyName = (_dataReader)[
                     (int)_ordinalMapping.PropertyName] == DBNull.Value
                     ? null
                     : _dataReader.GetString((int)_ordinalMapping.PropertyName);
            }

            if (_ordinalMapping.ModuleCode != null)
            {
                userRoleMenuDenial.ModuleCode = (_dataReader)[
                     (int)_ordinalMapping.ModuleCode] == DBNull.Value
                     ? null
                     : _dataReader.GetString((int)_ordinalMapping.ModuleCode);
            }

            if (_ordinalMapping.FacilityCode != null)
            {
                userRoleMenuDenial.FacilityCode = (_dataReader)[
                     (int)_ordinalMapping.FacilityCode] == DBNull.Value
                     ? null
                     : _dataReader.GetString((int)_ordinalMapping.FacilityCode);
            }

            if (_ordinalMapping.FacilitySpecificOutputId != null)
            {
                // The cast to Guid? lets both branches of the conditional share a type, so DBNull
                // becomes a null Guid.
                userRoleMenuDenial.FacilitySpecificOutputId = (_dataReader)[
                    (int)_ordinalMapping.FacilitySpecificOutputId] == DBNull.Value
                    ? (System.Guid?)null
                    : _dataReader.GetGuid((int)_ordinalMapping.FacilitySpecificOutputId);
            }

            if (_ordinalMapping.FacilitySpecificOutputInstanceId != null)
            {
                userRoleMenuDenial.FacilitySpecificOutputInstanceId = (_dataReader)[
                    (int)_ordinalMapping.FacilitySpecificOutputInstanceId] == DBNull.Value
                    ? (System.Guid?)null
                    : _dataReader.GetGuid((int)_ordinalMapping.FacilitySpecificOutputInstanceId);
            }

            return userRoleMenuDenial;
        }

        /// <summary>
        /// Rows already consumed by earlier Read calls are not included. Collection starts at the
        /// reader's current position.
        /// </summary>
        public IEnumerable<UserRoleMenuDenial> ReadAll()
        {
            if (_dataReader == null) return null;

            var userRoleMenuDenials = new List<UserRoleMenuDenial>();

            UserRoleMenuDenial userRoleMenuDenial;
            // The loop ends at the first null from Read, which here means the reader has no rows
            // left.
            while ((userRoleMenuDenial = Read()) != null)
            {
                userRoleMenuDenials.Add(userRoleMenuDenial);
            }

            return userRoleMenuDenials;
        }

        #region OrdinalMapping
        public UserRoleMenuDenialDataReader() { }
        /// <summary>
        /// Created empty with the reader and filled by Init. All ordinals start as null until a
        /// matching column is seen.
        /// </summary>
        private readonly OrdinalMapping _ordinalMapping = new OrdinalMapping();
        private class OrdinalMapping
        {
            public int? DenialType;
            public int? Id;
            public int? MenuNodeLevel;
            public int? UserRoleId;
            public int? PropertyName;
            public int? ModuleCode;
            public int? FacilityCode;
            public int? FacilitySpecificOutputId;
            public int? FacilitySpecificOutputInstanceId;
        }
        #endregion
    }
}
