using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Graphs
{
    /// <summary>
    /// Repository over the GraphThemeOverride table. An override keeps the id of the theme it
    /// overrides, so Create and Merge write it by id; the enums are stored as their numbers.
    /// </summary>
    public class GraphThemeOverrideRepository : IGraphThemeOverrideRepository
    {
        private const string Table = "GraphThemeOverride";
        private const string SelectAll = " SELECT Id, BasedOnMode, FacilitySpecificOutputId, GraphMode, Name, SerializedContent, StartingHeightMagnification, ThemeAccessLevel, ThemeType, UserProfileId FROM GraphThemeOverride ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<GraphThemeOverride> _dtoDataReader;

        public GraphThemeOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<GraphThemeOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public GraphThemeOverride Create(GraphThemeOverride entity)
        {
            return Merge(entity)[0];
        }

        public void Update(GraphThemeOverride entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, Values(entity));
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public GraphThemeOverride[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public GraphThemeOverride[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public void DeleteByFsoId(Guid fsoId)
        {
            _commandFactory.DeleteByIds(Table, new[] { fsoId }, "FacilitySpecificOutputId");
        }

        public GraphThemeOverride[] Merge(params GraphThemeOverride[] entities)
        {
            foreach (var entity in entities) _commandFactory.MergeRow(Table, entity.Id, Values(entity));
            return entities;
        }

        private static object Values(GraphThemeOverride entity)
        {
            return new
            {
                BasedOnMode = Convert.ToInt32(entity.BasedOnMode),
                entity.FacilitySpecificOutputId,
                GraphMode = Convert.ToInt32(entity.GraphMode),
                entity.Name,
                entity.SerializedContent,
                entity.StartingHeightMagnification,
                ThemeAccessLevel = Convert.ToInt32(entity.ThemeAccessLevel),
                ThemeType = Convert.ToInt32(entity.ThemeType),
                entity.UserProfileId
            };
        }
    }
}
