/*
 * Turns a grid row's parent reference into an AttachedDocumentIdentifier. The row value under the
 * parent key is read as a Guid, and the count comes from the scope's
 * IMetaAttachedDocumentCountProvider. GetDisplayName then picks the text shown for that count. The
 * scope must supply the provider, an OutputMedium and ILocalizedStrings.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    using System;
    using Meldemex.Core.Container;
    using Meldemex.Core.Localization;
    using Ixrorio.Contracts.Metadata.AttachedDocument;
    using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
    using Ixrorio.Metadata;
    using Ixrorio.Core.MatrixGeneration.MatrixProperties;
    using Ixrorio.Core.Primitives;

    public class AttachedDocumentExpression
    {
        public static AttachedDocumentIdentifier GetAttachedDocumentIdentifier(IPropertyModel propertyModel, IExpressionScope expressionScope, MetaPropertyKey parentKey)
        {
            var attachedToId = expressionScope.GetRowValue(parentKey);

            // A missing row value becomes Guid.Empty, so the later cast never unboxes null. A
            // value that is present but not a Guid still makes that cast throw
            // InvalidCastException.
            if (attachedToId == null)
            {
                attachedToId = Guid.Empty;
            }

            var provider = expressionScope.Get<IMetaAttachedDocumentCountProvider>();
            var id = (Guid)attachedToId;
            var count = provider.GetCount(parentKey.ParentKey.ParentName, id);
            var parent = parentKey.ParentKey.ParentName;
            var outputMedium = expressionScope.Get<OutputMedium>();
            var localizedStrings = expressionScope.Get<ILocalizedStrings>();

            return new AttachedDocumentIdentifier
            {
                AttachedToId = id,
                Parent = parent,
                Count = count,
                CountDisplayText = GetDisplayName(id, parent, count, provider, outputMedium, localizedStrings),
                Key = propertyModel.MetaPropertyKey
            };
        }

        public static string GetDisplayName(Guid attachedToId, string parentName, int count, IMetaAttachedDocumentCountProvider provider, OutputMedium outputMedium, ILocalizedStrings localizedStrings)
        {
            // Excel-compatible HTML lists the file names rather than a count. Other media show the
            // localized "xxx_attached" text with the count as its argument, so a count of 3 is
            // formatted into that string. A count of zero or less gives an empty string.
            if (outputMedium == OutputMedium.ExcelCompatibleHtml)
            {
                return provider.GetFileNames(parentName, attachedToId);
            }
            else if (count > 0)
            {
                return localizedStrings.GetWithArgsAsLiterals("xxx_attached", count);
            }

            return string.Empty;
        }
    }
}
