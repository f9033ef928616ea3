using System;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    /// <summary>
    /// Repository over the FacilityTypeThemeOverride table. An override keeps the id of the theme it
    /// replaces, so Create writes it by that id.
    /// </summary>
    public class FacilityTypeThemeOverrideRepository : IFacilityTypeThemeOverrideRepository
    {
        private const string Table = "FacilityTypeThemeOverride";
        private const string SelectAll = " SELECT Id, AccessLevel, CreatedDateTime, CreatedUserProfileId, LastUpdateDateTime, LastUserProfileId, Name, SerializedContent, UserProfileId FROM FacilityTypeThemeOverride ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<FacilityTypeThemeOverride> _dtoDataReader;

        public FacilityTypeThemeOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<FacilityTypeThemeOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public FacilityTypeThemeOverride Create(FacilityTypeThemeOverride entity)
        {
            _commandFactory.MergeRow(Table, entity.Id, Values(entity));
            return entity;
        }

        public void Update(FacilityTypeThemeOverride entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, Values(entity));
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public FacilityTypeThemeOverride[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public FacilityTypeThemeOverride[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public FacilityTypeThemeOverride[] GetBySerializedContent(string serializedContent)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE SerializedContent = @serializedContent ", new { serializedContent });
        }

        private static object Values(FacilityTypeThemeOverride entity)
        {
            return new
            {
                AccessLevel = Convert.ToInt32(entity.AccessLevel),
                entity.CreatedDateTime,
                entity.CreatedUserProfileId,
                entity.LastUpdateDateTime,
                entity.LastUserProfileId,
                entity.Name,
                entity.SerializedContent,
                entity.UserProfileId
            };
        }
    }
}
