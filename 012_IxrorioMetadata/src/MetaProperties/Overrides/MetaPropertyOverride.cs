/*
 * Holds one stored override of a single attribute on a meta property, keyed by parent name,
 * property name and attribute name. Values go through ChangeValue, which stores CaptionExpression
 * values as quoted literals and leaves all others as given.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaPropertyServices;

namespace Ixrorio.Metadata.MetaProperties.Overrides
{
	public class MetaPropertyOverride : Entity, IAggregateRoot
	{
		public MetaPropertyOverride()
		{
		}

		public MetaPropertyOverride(MetaPropertyKey metaPropertyKey, string attributeName, string attributeValue)
		{
			ParentName = metaPropertyKey.ParentKey.ParentName;
			PropertyName = metaPropertyKey.PropertyName;
			AttributeName = attributeName;
			// This runs after AttributeName is assigned because ChangeValue reads it to decide
			// whether to quote.
			ChangeValue(attributeValue);
		}

		public string ParentName { get; set; }
		public string PropertyName { get; set; }
		public string AttributeName { get; set; }
		public string AttributeValue { get; set; }

		public void ChangeValue(string value)
		{
            AttributeValue = IsCaptionExpression() ? GetCaptionExpressionValue(value) : value;
		}

        private static string GetCaptionExpressionValue(string value)
        {
            var escaper = new CaptionEscaper();

	        var valueStr = value.ToString();
	        // Example: a caption value Foo is passed through CaptionEscaper and stored wrapped in
	        // single quotes, as '<escaped Foo>'. Setting AttributeValue directly skips this step.
	        return @"'{0}'".FormatWith(escaper.GetEscapedCaption(valueStr));
        }

        private bool IsCaptionExpression()
        {
	        return AttributeName == "CaptionExpression";
        }
	}
}
