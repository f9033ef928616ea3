/*
 * Runs each given action on a thread-pool thread without waiting.
 */
using System.Threading;

namespace Ixrorio.Core.Async {
	public class AsyncExecute : IAsyncExecute {
		public void Execute(System.Action action) => ThreadPool.QueueUserWorkItem(s => action());
	}
}
