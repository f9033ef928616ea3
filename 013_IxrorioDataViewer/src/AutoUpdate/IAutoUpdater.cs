/*
 * Contract for an updater that checks and applies updates through a task window, and handles
 * update events.
 */
using Meldemex.Ui.Core.MVVM;

namespace Ixrorio.DataViewer.AutoUpdate
{
	public interface IAutoUpdater
	{
		void CheckAndUpdate(IDoAsyncTasks taskWindow);
		void HandleUpdateEvents();
	}
}
