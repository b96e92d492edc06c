namespace Telbetra.Framework.Interop.Win32
{
    using System;

    internal static class Helper
    {
        /// <summary>
        /// Windows lets only the thread that holds the foreground change it, so this window's
        /// thread input is attached to that thread's around SetForegroundWindow.
        /// </summary>
        public static void SetForegroundWindowForced(IntPtr handle)
        {
            uint foregroundThreadId = User32.GetWindowThreadProcessId(User32.GetForegroundWindow(), IntPtr.Zero);
            uint windowThreadId = User32.GetWindowThreadProcessId(handle, IntPtr.Zero);

            User32.AttachThreadInput(windowThreadId, foregroundThreadId, true);
            User32.SetForegroundWindow(handle);
            User32.AttachThreadInput(windowThreadId, foregroundThreadId, false);
        }
    }
}
