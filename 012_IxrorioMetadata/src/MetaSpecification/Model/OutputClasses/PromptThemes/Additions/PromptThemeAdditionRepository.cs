using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Additions
{
    /// <summary>
    /// Repository over the PromptThemeAddition table; the enums are stored as numbers.
    /// </summary>
    public class PromptThemeAdditionRepository : IPromptThemeAdditionRepository
    {
        private const string Table = "PromptThemeAddition";
        private const string SelectAll = " SELECT Id, BasedOnMode, FacilitySpecificOutputId, Name, SerializedContent, ThemeAccessLevel, ThemeType, UserProfileId, GroupDetailInspectionPrompts, NumberOfDetailRecords FROM PromptThemeAddition ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<PromptThemeAddition> _dtoDataReader;

        public PromptThemeAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<PromptThemeAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public PromptThemeAddition Create(PromptThemeAddition entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { BasedOnMode = (int)entity.BasedOnMode, FacilitySpecificOutputId = entity.FacilitySpecificOutputId, Name = entity.Name, SerializedContent = entity.SerializedContent, ThemeAccessLevel = (int)entity.ThemeAccessLevel, ThemeType = (int)entity.ThemeType, UserProfileId = entity.UserProfileId, GroupDetailInspectionPrompts = entity.GroupDetailInspectionPrompts, NumberOfDetailRecords = entity.NumberOfDetailRecords });
            return entity;
        }

        public void Update(PromptThemeAddition entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { BasedOnMode = (int)entity.BasedOnMode, FacilitySpecificOutputId = entity.FacilitySpecificOutputId, Name = entity.Name, SerializedContent = entity.SerializedContent, ThemeAccessLevel = (int)entity.ThemeAccessLevel, ThemeType = (int)entity.ThemeType, UserProfileId = entity.UserProfileId, GroupDetailInspectionPrompts = entity.GroupDetailInspectionPrompts, NumberOfDetailRecords = entity.NumberOfDetailRecords });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public PromptThemeAddition[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        /// <summary>
        /// Updates the theme when its id has a row, else adds it.
        /// </summary>
        public PromptThemeAddition Merge(PromptThemeAddition entity)
        {
            if (GetById(entity.Id).Any())
            {
                Update(entity);
                return entity;
            }
            return Create(entity);
        }
    }
}
