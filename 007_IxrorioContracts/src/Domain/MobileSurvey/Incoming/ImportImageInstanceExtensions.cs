/*
 * Extension that builds a file name from InstanceId followed directly by Extension; no separator
 * is inserted, so Extension must carry its own dot.
 */
using Newtonsoft.Json;
using Ixrorio.Core;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Incoming
{
	public static class ImportImageInstanceExtensions
	{
		public static string ToFileName(this ImportImageInstance imageInstance)
		{
			return $"{imageInstance.InstanceId}{imageInstance.Extension}";
		}
	}
}
