namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
	/// <summary>
	/// Period is 0 and is the default value.
	/// </summary>
	public enum MetricMilepostDelimiterOption
	{
		/// <summary>
		/// A Period (".")
		/// </summary>
		Period,

		/// <summary>
		/// A Comma (",")
		/// </summary>
		Comma,

		/// <summary>
		/// A Plus ("+")
		/// </summary>
		Plus
	}
}
