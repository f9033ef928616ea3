namespace VelriVia
{
	/// <summary>
	/// Texts used when an ElvavelException is shown. The client's message texts are kept in tables
	/// that are not in the repo and are not written here: a code reads as its name, and the two
	/// format pieces are what their names say.
	/// </summary>
	internal static class Messages
	{
		public const string ALL_P1_PLACEHOLDER = "{0}";

		public const string WHITE_PLUS_WHITE = " + ";

		public const string UNKNOWN_BACKOFFICE_ERRORCODE = nameof(UNKNOWN_BACKOFFICE_ERRORCODE);

		public static string GetInternalMsg(ErrorCode code)
		{
			return code.ToString();
		}

		public static string GetInternalMsg(BackOfficeErrorCode code)
		{
			return code.ToString();
		}
	}
}
