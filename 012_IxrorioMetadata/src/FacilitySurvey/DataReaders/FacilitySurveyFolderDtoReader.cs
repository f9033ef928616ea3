/*
 * Builds FacilitySurveyFolder objects from an IDataReader. Init must run first: it maps the
 * reader's column names, compared case-insensitively, to ordinals. Read then fills only the fields
 * whose columns were found, one row per call, until the reader is exhausted. ReadAll drains the
 * remaining rows through Read.
 */
using Meldemex.Core.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixrorio.Metadata.FacilitySurvey.DataReaders
{
    public class FacilitySurveyFolderDtoReader : IDtoDataReader<FacilitySurveyFolder>
    {
        /// <summary>
        /// Set by Init; while it is null, Read and ReadAll return null.
        /// </summary>
        private IDataReader _dataReader;
        private readonly OrdinalMapping _ordinalMapping = new OrdinalMapping();

        /// <summary>Prepare the data reader for reading data</summary>
        public void Init(IDataReader reader)
        {
            _dataReader = reader;

            // Unknown columns are ignored, and a column name that appears twice maps to its last
            // ordinal.
            for (var i = 0; i < reader.FieldCount; i++)
            {
                // Lower-casing lets ID, Id and id all map to the same field.
                var fieldName = reader.GetName(i).ToLowerInvariant();
                switch (fieldName)
                {
                    case "id":
                        _ordinalMapping.Id = i;
                        break;

                    case "isdeleted":
                        _ordinalMapping.IsDeleted = i;
                        break;

                    case "timebetweensurveysid":
                        _ordinalMapping.TimeBetweenSurveysId = i;
                        break;

                    case "facilitysurveyenddate":
                        _ordinalMapping.FacilitySurveyEndDate = i;
                        break;

                    case "facilitysurveystartdate":
                        _ordinalMapping.FacilitySurveyStartDate = i;
                        break;

                    case "facilitysurveysurveyname":
                        _ordinalMapping.FacilitySurveySurveyName = i;
                        break;
                }
            }
        }

        /// <summary>Read next available object</summary>
        /// <returns>Next available object</returns>
        public FacilitySurveyFolder Read()
        {
            // Null signals both an uninitialised reader and the end of the rows; each call
            // advances the reader by one row.
            if (_dataReader == null || !_dataReader.Read()) return null;

            var newObj = new FacilitySurveyFolder();

            // Mapped columns other than the survey name are read without a DBNull check, so they
            // must hold values; unmapped fields keep the object's defaults.
            if (_ordinalMapping.Id != null) newObj.Id = _dataReader.GetGuid(_ordinalMapping.Id.Value);
            if (_ordinalMapping.IsDeleted != null) newObj.IsDeleted = _dataReader.GetBoolean(_ordinalMapping.IsDeleted.Value);
            if (_ordinalMapping.TimeBetweenSurveysId != null)
                newObj.TimeBetweenSurveysId = _dataReader.GetGuid(_ordinalMapping.TimeBetweenSurveysId.Value);
            if (_ordinalMapping.FacilitySurveyEndDate != null)
                newObj.FacilitySurveyEndDate = _dataReader.GetDateTime(_ordinalMapping.FacilitySurveyEndDate.Value);
            if (_ordinalMapping.FacilitySurveyStartDate != null)
                newObj.FacilitySurveyStartDate = _dataReader.GetDateTime(_ordinalMapping.FacilitySurveyStartDate.Value);
            // A DBNull survey name becomes null.
            if (_ordinalMapping.FacilitySurveySurveyName != null)
                newObj.FacilitySurveySurveyName = _dataReader[_ordinalMapping.FacilitySurveySurveyName.Value] == DBNull.Value
                    ? null
                    : _dataReader.GetString(_ordinalMapping.FacilitySurveySurveyName.Value);

            return newObj;
        }

        /// <summary>Read all available objects</summary>
        /// <returns>All available objects</returns>
        public IEnumerable<FacilitySurveyFolder> ReadAll()
        {
            // Rows already consumed by earlier Read calls are not included; an initialised reader
            // with no remaining rows gives an empty list.
            if (_dataReader == null) return null;

            var result = new List<FacilitySurveyFolder>();
            FacilitySurveyFolder newObj;
            while ((newObj = Read()) != null) result.Add(newObj);

            return result;
        }

        /// <summary>
        /// Holds the ordinal of each known column, or null when the reader lacks that column.
        /// </summary>
        private class OrdinalMapping
        {
            public int? FacilitySurveyEndDate;
            public int? FacilitySurveyStartDate;
            public int? FacilitySurveySurveyName;
            public int? Id;
            public int? IsDeleted;
            public int? TimeBetweenSurveysId;
        }
        }
}
