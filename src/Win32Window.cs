/*
 * Wraps a raw window handle as an IWin32Window, so a handle read on another thread can serve as a
 * dialog owner.
 */
using System;

namespace Telbetra.Framework.UI
{
	public class Win32Window : System.Windows.Forms.IWin32Window
	{
		private IntPtr m_Handle = IntPtr.Zero;

		public Win32Window(IntPtr handle)
		{
			this.Handle = handle;
		}

		public IntPtr Handle
		{
			get { return m_Handle; }
			private set { m_Handle = value; }
		}

		public override string ToString()
		{
			return this.Handle.ToString();
		}
	}
}
