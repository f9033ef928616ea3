/*
 * Shared delimiter characters, the key of the extra "other" pick-list entry, and a description
 * length limit.
 */
namespace Ixrorio.Core.PickLists
{
	public class PickListConstants
	{
		public const char ListItemDelimiter = '´'; //char 180 (is different from apostrophe ')
		public const char OtherDelimiter = '•'; //char 149;
		public const char FieldComputerOtherDelimiter = 'µ';
		public const string OtherKey = "OTHER";
		public const char Colon = ':';               //char 58

		public const int PicklistDescriptionLength = 500;
	}
}
