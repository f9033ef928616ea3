/*
 * Command result whose status and error message are fixed at construction.
 */
using Meldemex.Core.Commands;
using Ixrorio.Core.Commands;

namespace Ixrorio.Contracts.FieldComputer
{
	public class SendSurveyToMobileDeviceResult : IUniversalCommandResult
	{
		public SendSurveyToMobileDeviceResult( CommandStatus status, string errorMessage )
		{
			Status = status;
			ErrorMessage = errorMessage;
		}

		/// <summary>
		/// Defaults to false and is not derived from Status.
		/// </summary>
		public bool IsValid { get; set; }

		public CommandStatus Status { get; }

		public string ErrorMessage { get; }
	}
}
