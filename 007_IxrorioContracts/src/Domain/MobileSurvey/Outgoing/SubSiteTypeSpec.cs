/*
 * Describes a sub-site type: its code and name, its information and inspection prompts, and
 * references to the prompts that select and name an instance. The PropertyKey references are
 * hidden from JSON and written through string properties.
 */
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
	public class SubSiteTypeSpec
	{
		public string Code { get; set; }

		public string Name { get; set; }

		[JsonProperty("InformationSiteTypePrompts")]
		public SiteTypePrompt[] InformationSiteTypePrompts { get; set; }

		[JsonProperty("InspectionSiteTypePrompts")]
		public SiteTypePrompt[] InspectionSiteTypePrompts { get; set; }

		[JsonProperty("SelectionPromptSpecRef")]
		public string SelectionPrompt => SelectionPromptSpecRef?.PropertySyntaxString;

		[JsonProperty("NamePromptSpecRef")]
		public string NamePrompt => NamePromptSpecRef?.PropertySyntaxString;

		/// <summary>
		/// Unlike the two prompt references, which use the dotted form, the group is written in
		/// expression form, for example ${Site.Group}. It is null when no key is set.
		/// </summary>
		[JsonProperty("GroupExpression")]
		public string Group => GroupExpression?.ExpressionSyntaxString;

		public string IsCompleteExpression { get; set; }

		[JsonIgnore]
		public PropertyKey SelectionPromptSpecRef { get; set; }

		[JsonIgnore]
		public PropertyKey NamePromptSpecRef { get; set; }

		[JsonIgnore]
		public PropertyKey GroupExpression { get; set; }
	}
}
