/*
 * Shows image readings, those whose data type starts with "IMG", as a localized count of images
 * rather than the stored value.
 */
namespace Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors
{
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Localization;
    using Contracts.Domain.FieldComputer;
    using Ixrorio.Core;
    using global::System.Text.RegularExpressions;

    public class ImageDataExtractor : IFieldComputerReadingDataExtractor
    {
        private readonly ILocalizedStrings _localizedStrings;

        public ImageDataExtractor(ILocalizedStrings localizedStrings)
        {
            _localizedStrings = localizedStrings;
        }

        public bool CanHandle(FieldComputerPromptData reading)
        {
            return reading.DataType.StartsWith("IMG");
        }

        public string ExtractReading(
            FieldComputerPromptData reading,
            Ixrorio.Core.Primitives.MetaPropertyKey mpk,
            FieldComputerFrame frame = null)
        {
            // A null, empty or "0" value means no images and gives an empty string.
            if (reading.Value == null
                || reading.Value == "0"
                || reading.Value.IsEmpty())
            {
                return string.Empty;
            }
            // The count is the number of parts between separators. One entry uses the "xxx_image"
            // key; two entries split by one separator give 2 and the "xxx_images" key.
            var numberOfImages = reading.Value.Split(Constants.PICKLIST_MULTI_SEPARATOR).Length;
            return _localizedStrings.GetWithArgsAsLiterals(numberOfImages == 1 ? "xxx_image" : "xxx_images", numberOfImages);
        }
    }
}
