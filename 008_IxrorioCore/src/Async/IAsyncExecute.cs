/*
 * Contract for running a caller-supplied Action through whatever execution an implementation
 * chooses.
 */
using System;

namespace Ixrorio.Core.Async {
	public interface IAsyncExecute {
		void Execute(Action action);
	}
}
