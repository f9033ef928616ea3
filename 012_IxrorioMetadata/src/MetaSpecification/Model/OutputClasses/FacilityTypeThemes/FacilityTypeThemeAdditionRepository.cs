using System;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    /// <summary>
    /// Repository over the FacilityTypeThemeAddition table. A theme created with an id keeps it;
    /// one without gets the id the database generates.
    /// </summary>
    public class FacilityTypeThemeAdditionRepository : IFacilityTypeThemeAdditionRepository
    {
        private const string Table = "FacilityTypeThemeAddition";
        private const string SelectAll = " SELECT Id, AccessLevel, CreatedDateTime, CreatedUserProfileId, IsInstalled, Name, SerializedContent, UserProfileId FROM FacilityTypeThemeAddition ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<FacilityTypeThemeAddition> _dtoDataReader;

        public FacilityTypeThemeAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<FacilityTypeThemeAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public FacilityTypeThemeAddition Create(FacilityTypeThemeAddition entity)
        {
            if (entity.Id == Guid.Empty) entity.Id = _commandFactory.InsertRow(Table, Values(entity));
            else _commandFactory.MergeRow(Table, entity.Id, Values(entity));
            return entity;
        }

        public void Update(FacilityTypeThemeAddition entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, Values(entity));
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public FacilityTypeThemeAddition[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public FacilityTypeThemeAddition[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public FacilityTypeThemeAddition[] GetBySerializedContent(string serializedContent)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE SerializedContent = @serializedContent ", new { serializedContent });
        }

        private static object Values(FacilityTypeThemeAddition entity)
        {
            return new
            {
                AccessLevel = Convert.ToInt32(entity.AccessLevel),
                entity.CreatedDateTime,
                entity.CreatedUserProfileId,
                entity.IsInstalled,
                entity.Name,
                entity.SerializedContent,
                entity.UserProfileId
            };
        }
    }
}
