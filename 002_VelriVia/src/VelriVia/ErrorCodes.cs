namespace VelriVia
{
	/// <summary>
	/// Client error codes. Only the member the exceptions name is declared.
	/// </summary>
	public enum ErrorCode
	{
		UNKNOWN_ERRORCODE
	}

	/// <summary>
	/// Back-office (server) error codes, read from ElvavelException.SystemCode.
	/// </summary>
	internal enum BackOfficeErrorCode
	{
	}

	/// <summary>
	/// Category of an ElvavelException.
	/// </summary>
	internal enum ErrorCategory
	{
	}
}
