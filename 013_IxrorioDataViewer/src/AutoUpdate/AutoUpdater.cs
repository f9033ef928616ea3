using System;
using System.Threading;
using Meldemex.Core.Extensions;
using Meldemex.Core.Logging;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.DataViewer.Update;

namespace Ixrorio.DataViewer.AutoUpdate
{
	/// <summary>
	/// Checks for a ClickOnce update in the background, asks whether to download it and applies it;
	/// the update manager's status shows on the task window. Outside a ClickOnce install the check
	/// ends at once. One instance: HandleUpdateEvents and CheckAndUpdate share the update manager.
	/// </summary>
	public class AutoUpdater : IAutoUpdater
	{
		private readonly IAsyncTaskProcessor _asyncTaskProcessor;
		private readonly IMessageBoxManager _messageBoxManager;
		private readonly ManualResetEvent _updateFinished = new ManualResetEvent(false);
		private readonly IUpdateManager _updateManager;
		private IDoAsyncTasks _taskWindow;
		private UpdateEventArgs _lastStatus;

		public AutoUpdater(IAsyncTaskProcessor asyncTaskProcessor, IMessageBoxManager messageBoxManager)
		{
			_asyncTaskProcessor = asyncTaskProcessor;
			_messageBoxManager = messageBoxManager;
			_updateManager = new UpdateManager(_updateFinished);
		}

		public void HandleUpdateEvents()
		{
			_updateManager.UpdateManagerStatus += OnUpdateManagerStatus;
		}

		/// <summary>
		/// Check, then (on the UI thread) ask, then download, then tell the outcome; nothing is
		/// downloaded unless the user agrees.
		/// </summary>
		public void CheckAndUpdate(IDoAsyncTasks taskWindow)
		{
			_taskWindow = taskWindow;
			var download = false;
			_asyncTaskProcessor.DoAsyncSequential(taskWindow, x => x
				.Task(() => RunAndWait(_updateManager.CheckForUpdate))
				.Task(() => download = _updateManager.IsNewUpdateAvailable
				                       && _messageBoxManager.Confirm(_lastStatus.Message, _lastStatus.Header), true)
				.Task(() =>
				{
					if (download)
						RunAndWait(_updateManager.ApplyUpdate);
				})
				.Task(() =>
				{
					if (download)
						_messageBoxManager.ShowInformation("{0}{1}{2}".FormatWith(_lastStatus.Header, Environment.NewLine, _lastStatus.Message));
				}, true));
		}

		/// <summary>
		/// The update manager signals the event when a check or download has finished.
		/// </summary>
		private void RunAndWait(Action step)
		{
			_updateFinished.Reset();
			step();
			_updateFinished.WaitOne();
		}

		private void OnUpdateManagerStatus(object sender, UpdateEventArgs e)
		{
			_lastStatus = e;
			this.LogInfo("{0} {1}", e.Header, e.Message);
			if (_taskWindow != null)
				_taskWindow.BusyContent = e.Header;
		}
	}
}
