using Ixrorio.Contracts.Domain.PaperSettings;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes
{
	/// <summary>
	/// Default page settings for printed layouts: the first paper size, portrait, half-inch
	/// margins, Arial 10 (users may set 8 to 12, within 6 to 20), a tenth of an inch between
	/// columns, the date in the footer and the options in the header.
	/// </summary>
	public class MetaLayoutDefaultsProvider : IMetaLayoutDefaultsProvider
	{
		public int GetDefaultPaper() { return 0; }
		public int GetDefaultOrientation() { return (int)PageOrientation.Portrait; }
		public decimal GetDefaultMargin() { return 0.5m; }
		public string GetDefaultFont() { return "Arial"; }
		public int GetDefaultFontSize() { return 10; }
		public int GetDefaultMinimumAllowableFontSize() { return 6; }
		public int GetDefaultMaximumAllowableFontSize() { return 20; }
		public double GetDefaultColumnSpacing() { return 0.1; }
		public int GetDefaultUserSetMinimumFont() { return 8; }
		public int GetDefaultUserSetMaximumFont() { return 12; }
		public bool GetDefaultPrintDateInFooter() { return true; }
		public bool GetDefaultPrintOptionInHeader() { return true; }
	}
}
