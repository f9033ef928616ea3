using System;
using System.Runtime.InteropServices;

namespace Meldemex.Ui.Core.PInvokeHelpers
{
    /// <summary>
    /// Posts window messages through user32 (Windows only).
    /// </summary>
    public static class WindowMessageHelper
    {
        /// <summary>
        /// The window handle that posts to every top-level window.
        /// </summary>
        private static readonly IntPtr BroadcastWindow = new IntPtr(0xffff);

        /// <summary>
        /// A negative window handle means "no particular window": the message goes to every
        /// top-level window (a second instance does not know the first one's window).
        /// </summary>
        public static bool PostMessage(int windowHandle, int message, int wParam, int lParam)
        {
            var target = windowHandle < 0 ? BroadcastWindow : new IntPtr(windowHandle);
            return NativePostMessage(target, message, new IntPtr(wParam), new IntPtr(lParam));
        }

        [DllImport("user32.dll", EntryPoint = "PostMessage", SetLastError = true)]
        private static extern bool NativePostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
