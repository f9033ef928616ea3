using System.Collections.Generic;
using System.Data;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    /// <summary>
    /// The stored layout theme additions, read as LayoutOverridesProvider reads the overrides:
    /// columns and settings rebuilt from their serialized form (a theme stored without settings
    /// keeps null settings).
    /// </summary>
    public class AdditionsLayoutThemesProvider : IAdditionsLayoutThemesProvider
    {
        private readonly IFactory<ITransactionBoundary> _transactionFactory;
        private readonly IObjectSerializer _serializer;

        public AdditionsLayoutThemesProvider(IFactory<ITransactionBoundary> transactionFactory, IObjectSerializer serializer)
        {
            _transactionFactory = transactionFactory;
            _serializer = serializer;
        }

        public IEnumerable<LayoutThemeAddition> GetLayouts()
        {
            var layoutThemes = _transactionFactory
                .Create()
                .Execute((c, a) => c.Get<IBulkLayoutThemeAdditionRepository>().GetAll(), IsolationLevel.ReadUncommitted);
            foreach (var theme in layoutThemes)
            {
                if (theme.SerializedContent != null) theme.AddProperties(_serializer.Deserialize<LayoutContent[]>(theme.SerializedContent));
                theme.Settings = theme.SerializedSettings != null ? _serializer.Deserialize<PaperSettings>(theme.SerializedSettings) : null;
            }
            return layoutThemes;
        }
    }
}
