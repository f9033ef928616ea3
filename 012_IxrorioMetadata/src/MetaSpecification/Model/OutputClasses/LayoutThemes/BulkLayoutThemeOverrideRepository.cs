using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes
{
    /// <summary>
    /// Repository over the LayoutThemeOverride table. An override keeps the id of the theme it
    /// overrides, so it is written by id (Merge); the enums are stored as their numbers.
    /// </summary>
    public class BulkLayoutThemeOverrideRepository : IBulkLayoutThemeOverrideRepository
    {
        private const string Table = "LayoutThemeOverride";
        private const string SelectAll = " SELECT Id, BasedOnMode, FacilitySpecificOutputId, Name, SerializedContent, SerializedSettings, ThemeAccessLevel, ThemeType, UserProfileId FROM LayoutThemeOverride ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<LayoutThemeOverride> _dtoDataReader;

        public BulkLayoutThemeOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<LayoutThemeOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public LayoutThemeOverride[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public LayoutThemeOverride[] Merge(params LayoutThemeOverride[] entities)
        {
            foreach (var entity in entities)
            {
                _commandFactory.MergeRow(Table, entity.Id, new
                {
                    BasedOnMode = Convert.ToInt32(entity.BasedOnMode),
                    entity.FacilitySpecificOutputId,
                    entity.Name,
                    entity.SerializedContent,
                    entity.SerializedSettings,
                    ThemeAccessLevel = Convert.ToInt32(entity.ThemeAccessLevel),
                    ThemeType = Convert.ToInt32(entity.ThemeType),
                    entity.UserProfileId
                });
            }
            return entities;
        }

        public void UpdateNameByFsoId(string name, Guid fsoId)
        {
            _commandFactory.ExecuteCommand(" UPDATE LayoutThemeOverride SET Name = @name WHERE FacilitySpecificOutputId = @fsoId ", new { name, fsoId });
        }

        public void DeleteByFsoId(Guid fsoId)
        {
            _commandFactory.DeleteByIds(Table, new[] { fsoId }, "FacilitySpecificOutputId");
        }

        public LayoutThemeOverride[] GetByFsoId(params Guid[] fsoId)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, fsoId, "FacilitySpecificOutputId");
        }

        public void UpdateMultiNames(LayoutThemeOverride[] entities)
        {
            foreach (var entity in entities) _commandFactory.UpdateRow(Table, entity.Id, new { entity.Name });
        }
    }
}
