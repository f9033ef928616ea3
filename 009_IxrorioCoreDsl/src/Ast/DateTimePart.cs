/*
 * Names the date and time units the DSL accepts; each short alias shares its unit's numeric value.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	public enum DateTimePart
	{
		Day = 0,
		D = DD,
		DD = Day,

		Month = 2,
		M = MM,
		MM = Month,

		Year = 1,
		Y = YY,
		YY = Year,

		Week = 3,
		WW = WK,
		WK = Week,

		Hour = 4,
		HH = Hour,

		Minute = 5,
		MI = Minute,

		N = MI,
	}
}
