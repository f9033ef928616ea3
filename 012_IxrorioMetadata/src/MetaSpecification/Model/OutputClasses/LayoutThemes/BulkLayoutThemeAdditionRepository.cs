using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes
{
    /// <summary>
    /// Bulk reads of the LayoutThemeAddition table.
    /// </summary>
    public class BulkLayoutThemeAdditionRepository : IBulkLayoutThemeAdditionRepository
    {
        private const string Table = "LayoutThemeAddition";
        private const string SelectAll = " SELECT Id, BasedOnMode, FacilitySpecificOutputId, IsInstalled, Name, SerializedContent, SerializedSettings, ThemeAccessLevel, ThemeType, UserProfileId FROM LayoutThemeAddition ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<LayoutThemeAddition> _dtoDataReader;

        public BulkLayoutThemeAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<LayoutThemeAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public LayoutThemeAddition[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        /// <summary>
        /// The installed additions of the given outputs.
        /// </summary>
        public LayoutThemeAddition[] GetInstalledByFsoId(params Guid[] fsoIds)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, fsoIds, "FacilitySpecificOutputId").Where(x => x.IsInstalled).ToArray();
        }

        public void UpdateMultiNames(LayoutThemeAddition[] entities)
        {
            foreach (var entity in entities) _commandFactory.UpdateRow(Table, entity.Id, new { entity.Name });
        }
    }
}
