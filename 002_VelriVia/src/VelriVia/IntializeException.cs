namespace VelriVia
{
	/// <summary>
	/// Carries the values an ElvavelException is initialised with.
	/// </summary>
	internal class IntializeException
	{
		public int Code { get; set; }

		public int SystemCode { get; set; }

		public ErrorCategory Category { get; set; }

		public int Location { get; set; }

		public string Report { get; set; }
	}
}
