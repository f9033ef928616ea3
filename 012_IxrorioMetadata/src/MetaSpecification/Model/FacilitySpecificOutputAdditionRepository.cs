using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model
{
    /// <summary>
    /// Repository over the FacilitySpecificOutputAddition table. The enums are stored as their
    /// numbers and the facility codes in their serialized form, which is also the lookup key.
    /// </summary>
    public class FacilitySpecificOutputAdditionRepository : IFacilitySpecificOutputAdditionRepository
    {
        private const string Table = "FacilitySpecificOutputAddition";
        private const string SelectAll = " SELECT Id, OutputClassType, OutputMedium, FacilitySpecificOutputTypeMode, SerializedFacilityCodes, FacilitySpecificOutputId, FacilitySpecificOutputInstanceId FROM FacilitySpecificOutputAddition ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<FacilitySpecificOutputAddition> _dtoDataReader;

        public FacilitySpecificOutputAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<FacilitySpecificOutputAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public FacilitySpecificOutputAddition Create(FacilitySpecificOutputAddition entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, Values(entity));
            return entity;
        }

        public void Update(FacilitySpecificOutputAddition entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, Values(entity));
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public FacilitySpecificOutputAddition[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public FacilitySpecificOutputAddition[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public FacilitySpecificOutputAddition[] GetBySerializedFacilityCodes(string serializedFacilityCodes)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE SerializedFacilityCodes = @serializedFacilityCodes ", new { serializedFacilityCodes });
        }

        public void DeleteBySerializedFacilityCodes(string serializedFacilityCodes)
        {
            _commandFactory.ExecuteCommand(" DELETE FROM FacilitySpecificOutputAddition WHERE SerializedFacilityCodes = @serializedFacilityCodes ", new { serializedFacilityCodes });
        }

        /// <summary>
        /// The rows whose class type, medium and type mode are each one of the given values; none
        /// when a list is empty. Each value goes in as its own parameter.
        /// </summary>
        public FacilitySpecificOutputAddition[] GetByClassTypeMediumAndTypeMode(OutputClassType[] classTypes, OutputMedium[] mediums, FacilitySpecificOutputTypeMode[] typeModes)
        {
            if (classTypes.Length == 0 || mediums.Length == 0 || typeModes.Length == 0) return new FacilitySpecificOutputAddition[0];
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText = SelectAll + " WHERE OutputClassType IN (" + InList(cmd, "c", classTypes.Cast<object>()) +
                                  ") AND OutputMedium IN (" + InList(cmd, "m", mediums.Cast<object>()) +
                                  ") AND FacilitySpecificOutputTypeMode IN (" + InList(cmd, "t", typeModes.Cast<object>()) + ") ";
                using (var reader = cmd.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    return _dtoDataReader.ReadAll().ToArray();
                }
            }
        }

        private static string InList(System.Data.IDbCommand cmd, string prefix, IEnumerable<object> values)
        {
            return string.Join(", ", values.Select((value, i) =>
            {
                cmd.AddParameter("@" + prefix + i, Convert.ToInt32(value));
                return "@" + prefix + i;
            }).ToArray());
        }

        private static object Values(FacilitySpecificOutputAddition entity)
        {
            return new
            {
                OutputClassType = Convert.ToInt32(entity.OutputClassType),
                OutputMedium = Convert.ToInt32(entity.OutputMedium),
                FacilitySpecificOutputTypeMode = Convert.ToInt32(entity.FacilitySpecificOutputTypeMode),
                entity.SerializedFacilityCodes,
                entity.FacilitySpecificOutputId,
                entity.FacilitySpecificOutputInstanceId
            };
        }
    }
}
