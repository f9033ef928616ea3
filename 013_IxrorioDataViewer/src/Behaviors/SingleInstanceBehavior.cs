using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Interop;

namespace Ixrorio.DataViewer.Behaviors
{
	/// <summary>
	/// Brings the window of the running instance to the front when a second instance posts
	/// UctShowWindowMessage (App.OnStartup). The message is registered under the entry assembly's
	/// full name, like the single-instance mutex, so only the same build answers it.
	/// </summary>
	public class SingleInstanceBehavior : Behavior<Window>
	{
		public static readonly int UctShowWindowMessage = RegisterWindowMessage(Assembly.GetEntryAssembly().FullName);

		protected override void OnAttached()
		{
			AssociatedObject.SourceInitialized += AssociatedSourceInitialized;
		}

		protected override void OnDetaching()
		{
			AssociatedObject.SourceInitialized -= AssociatedSourceInitialized;
		}

		private void AssociatedSourceInitialized(object sender, EventArgs e)
		{
			HwndSource.FromHwnd(new WindowInteropHelper(AssociatedObject).Handle).AddHook(WndProc);
		}

		private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			if (msg == UctShowWindowMessage)
			{
				if (AssociatedObject.WindowState == WindowState.Minimized)
					AssociatedObject.WindowState = WindowState.Normal;
				AssociatedObject.Activate();
				handled = true;
			}
			return IntPtr.Zero;
		}

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern int RegisterWindowMessage(string message);
	}
}
