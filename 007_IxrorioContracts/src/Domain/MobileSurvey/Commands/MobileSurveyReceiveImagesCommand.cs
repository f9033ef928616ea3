/*
 * Command pairing a CompletedSurvey with a CancellationTokenSource; both are settable and stay
 * null until assigned.
 */
using System.Threading;
using Ixrorio.Contracts.Domain.MobileSurvey.Incoming;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Commands
{
	public class MobileSurveyReceiveImagesCommand
	{
		public CancellationTokenSource CancellationTokenSource { get; set; }
		public CompletedSurvey CompletedSurvey { get; set; }
	}
}
