namespace VelriVia
{
	/// <summary>
	/// The initialisers the constructors in Exceptions.cs call, and the message that overrides the
	/// base message when set.
	/// </summary>
	public abstract partial class ElvavelException
	{
		internal string ExceptionMessage { get; set; }

		private void InitExceptionLegacyMembers(int code)
		{
			_Code = code;
		}

		private void InitEvvoDorExceptionMembers(int systemCode)
		{
			_SystemCode = systemCode;
		}

		private void InitContextExceptionMembers(ErrorCategory category)
		{
			_Category = category;
		}

		private void InitLocationExceptionMembers(int location)
		{
			_Location = location;
		}

		private void InitReportExceptionMembers(string report)
		{
			_Report = report;
		}
	}
}
