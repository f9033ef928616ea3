/*
 * Supplies default page, margin, font and spacing settings for layouts as plain numbers, a font
 * name string and header and footer flags.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes
{
	public interface IMetaLayoutDefaultsProvider
	{
		int GetDefaultPaper();

		int GetDefaultOrientation();

		decimal GetDefaultMargin();

		string GetDefaultFont();

		int GetDefaultFontSize();

		/// <summary>
		/// These allowable bounds sit beside the separate user-set minimum and maximum defaults
		/// below, giving two distinct font-size pairs.
		/// </summary>
		int GetDefaultMinimumAllowableFontSize();
		int GetDefaultMaximumAllowableFontSize();

		double GetDefaultColumnSpacing();

		int GetDefaultUserSetMinimumFont();
		int GetDefaultUserSetMaximumFont();
		bool GetDefaultPrintDateInFooter();
		bool GetDefaultPrintOptionInHeader();
	}
}
