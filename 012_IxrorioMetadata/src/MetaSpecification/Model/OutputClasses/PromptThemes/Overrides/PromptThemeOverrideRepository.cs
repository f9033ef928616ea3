using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Overrides
{
    /// <summary>
    /// Repository over the PromptThemeOverride table; the enums are stored as numbers.
    /// </summary>
    public class PromptThemeOverrideRepository : IPromptThemeOverrideRepository
    {
        private const string Table = "PromptThemeOverride";
        private const string SelectAll = " SELECT Id, BasedOnMode, FacilitySpecificOutputId, Name, SerializedContent, ThemeAccessLevel, ThemeType, UserProfileId, GroupDetailInspectionPrompts, NumberOfDetailRecords FROM PromptThemeOverride ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<PromptThemeOverride> _dtoDataReader;

        public PromptThemeOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<PromptThemeOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public PromptThemeOverride Create(PromptThemeOverride entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { BasedOnMode = (int)entity.BasedOnMode, FacilitySpecificOutputId = entity.FacilitySpecificOutputId, Name = entity.Name, SerializedContent = entity.SerializedContent, ThemeAccessLevel = (int)entity.ThemeAccessLevel, ThemeType = (int)entity.ThemeType, UserProfileId = entity.UserProfileId, GroupDetailInspectionPrompts = entity.GroupDetailInspectionPrompts, NumberOfDetailRecords = entity.NumberOfDetailRecords });
            return entity;
        }

        public void Update(PromptThemeOverride entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { BasedOnMode = (int)entity.BasedOnMode, FacilitySpecificOutputId = entity.FacilitySpecificOutputId, Name = entity.Name, SerializedContent = entity.SerializedContent, ThemeAccessLevel = (int)entity.ThemeAccessLevel, ThemeType = (int)entity.ThemeType, UserProfileId = entity.UserProfileId, GroupDetailInspectionPrompts = entity.GroupDetailInspectionPrompts, NumberOfDetailRecords = entity.NumberOfDetailRecords });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public PromptThemeOverride[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        /// <summary>
        /// Updates each theme whose id has a row and adds the others.
        /// </summary>
        public PromptThemeOverride[] Merge(params PromptThemeOverride[] entities)
        {
            foreach (var entity in entities)
            {
                if (GetById(entity.Id).Any()) Update(entity);
                else Create(entity);
            }
            return entities;
        }
    }
}
