namespace Ixrorio.Metadata.MetaPropertyServices
{
    using Meldemex.Core.Container;
    using Core.Primitives;

    /// <summary>
    /// Reads the captions from the merged property model: the caption is the property's caption
    /// expression evaluated in this container's scope (as the property items show it), the raw
    /// caption is the text the caption expression was made from (a quoted caption, as
    /// MetaPropertyOverride.ChangeValue stores one, comes back unquoted and unescaped; any other
    /// expression as stored), and the field computer caption is the FieldComputerShortCaption
    /// attribute.
    /// </summary>
    public class PropertyCaptionResolver : IPropertyCaptionResolver
    {
        private readonly IScope _scope;
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;

        public PropertyCaptionResolver(IScope scope, IMetaPropertyProviderModel metaPropertyProviderModel)
        {
            _scope = scope;
            _metaPropertyProviderModel = metaPropertyProviderModel;
        }

        public string GetCaptionFor(MetaPropertyKey key)
        {
            return _metaPropertyProviderModel.GetProperty(key).InvokeCaptionExpression(_scope);
        }

        public string GetFieldComputerShortCaptionFor(MetaPropertyKey key)
        {
            return _metaPropertyProviderModel.GetProperty(key).FieldComputerShortCaption;
        }

        public string GetRawCaptionFor(MetaPropertyKey key)
        {
            var expression = _metaPropertyProviderModel.GetProperty(key).CaptionExpression;
            return expression != null && expression.Length > 1 && expression.StartsWith("'") && expression.EndsWith("'")
                ? new CaptionEscaper().GetUnescapedCaption(expression.Substring(1, expression.Length - 2))
                : expression;
        }
    }
}
