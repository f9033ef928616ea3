/*
 * Builds the addition themes from stored rows: every row from the addition repository becomes an
 * AttributeLayoutTheme. Its attributes come from deserializing the row's SerializedContent into
 * PropertyCustomizationAttributeContent items, keeping only each item's name. The result is built
 * once by a Lazy on first demand and then cached. GetAttributeLayouts hands out array copies of
 * that cache, and Initialize only forces the first load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    [ExcludeFromScan]
    public class AdditionsAttributeLayoutThemeProvider : IAdditionsAttributeLayoutThemeProvider
    {
        private readonly IObjectSerializer _objectSerializer;
        private readonly IAttributeLayoutThemeAdditionRepository _attributeLayoutThemeAdditionRepository;
        private Lazy<IEnumerable<AttributeLayoutTheme>> _themes;

        public AdditionsAttributeLayoutThemeProvider(IObjectSerializer objectSerializer, IAttributeLayoutThemeAdditionRepository attributeLayoutThemeAdditionRepository)
        {
            _objectSerializer = objectSerializer;
            _attributeLayoutThemeAdditionRepository = attributeLayoutThemeAdditionRepository;

            // Nothing touches the database until the first GetAttributeLayouts or Initialize call;
            // later calls reuse the cached array.
            _themes = new Lazy<IEnumerable<AttributeLayoutTheme>>(InternalInitialize);
        }

        private IEnumerable<AttributeLayoutTheme> InternalInitialize()
        {
            // The trailing ToArray makes the repository query and every deserialization run
            // exactly once, inside the Lazy. IsInstalled and IsOverride are never set here, so
            // they stay false.
            return _attributeLayoutThemeAdditionRepository.GetAll().Select(theme => 
            new AttributeLayoutTheme
            {
                Id = theme.Id,
                Name = theme.Name,
                UserProfileId = theme.UserProfileId,
                ThemeAccessLevel = theme.ThemeAccessLevel,
                Attributes = _objectSerializer.Deserialize<PropertyCustomizationAttributeContent[]>(theme.SerializedContent)
                    .Select(attr => new PropertyCustomizationAttribute(attr.Name)).ToArray()
            }).ToArray();

        }
        public IEnumerable<AttributeLayoutTheme> GetAttributeLayouts()
        {
            // The copy protects the cached array from callers, but the theme objects are shared,
            // so a caller that changes a theme changes the cached one too.
            return _themes.Value.ToArray();
        }

        public void Initialize()
        {
            GetAttributeLayouts();
        }
    }
}
