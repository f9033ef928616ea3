/*
 * Outcome of a file retrieval.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.FieldComputer
{
	public class RetrieveFileResult
	{
		/// <summary>
		/// Signals failure: ResultOk is false and Files stays null.
		/// </summary>
		public RetrieveFileResult()
		{
			ResultOk = false;
		}

		public RetrieveFileResult( IEnumerable<FieldComputerFileInfo> files )
		{
			ResultOk = true;
			Files = files;
		}

		public bool ResultOk { get; }
		public IEnumerable<FieldComputerFileInfo> Files { get; }
	}
}
