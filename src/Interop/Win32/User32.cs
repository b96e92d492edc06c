/*
 * Declares the user32.dll entry points the library calls: reading the focused and the foreground
 * window, writing a window long, and moving the foreground by attaching one thread's input to
 * another's.
 */
namespace Telbetra.Framework.Interop.Win32
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The user32.dll functions that the library calls.
    /// </summary>
    internal static class User32
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// MarshalAs Bool maps the Win32 BOOL, a 4-byte int, to a .NET bool.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Returns the id of the thread that created the window; a zero lpdwProcessId leaves the
        /// process id unwritten.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, [MarshalAs(UnmanagedType.Bool)] bool fAttach);
    }
}
