/*
 * Sets and restores a native window's owner through SetWindowLong with GWL_HWNDPARENT. Attach
 * stores the owner handle and keeps the previous owner that the call returns. Detach writes that
 * previous owner back, and disposal calls Detach. With the one-argument constructor, nothing is
 * attached until Attach is called.
 */
using System;
using Telbetra.Framework.Interop.Win32.Constants;
using Telbetra.Framework.Interop.Win32;

namespace Telbetra.Framework.UI
{
	public class WindowOwner : Disposable
	{
		private IntPtr m_WindowHandle = IntPtr.Zero;
		private IntPtr m_OwnerWindowHandle = IntPtr.Zero;
		private IntPtr m_OldOwnerWindowHandle = IntPtr.Zero;

		public WindowOwner(IntPtr windowHandle)
		{
			this.WindowHandle = windowHandle;
		}

		public WindowOwner(IntPtr windowHandle, IntPtr ownerWindowHandle)
		{
			this.WindowHandle = windowHandle;
			this.Attach(ownerWindowHandle);
		}

		public IntPtr WindowHandle
		{
			get { return m_WindowHandle; }
			private set { m_WindowHandle = value; }
		}

		private IntPtr OwnerWindowHandle
		{
			get { return m_OwnerWindowHandle; }
			set { m_OwnerWindowHandle = value; }
		}

		private IntPtr OldOwnerWindowHandle
		{
			get { return m_OldOwnerWindowHandle; }
			set { m_OldOwnerWindowHandle = value; }
		}

		public void Attach()
		{
			var result = User32.SetWindowLong(this.WindowHandle, WindowLongParameters.GWL_HWNDPARENT, this.OwnerWindowHandle.ToInt32());
			// Calling Attach twice saves the first attached owner here, so Detach then restores
			// that owner.
			this.OldOwnerWindowHandle = new IntPtr(result);
		}

		public void Attach(IntPtr ownerWindowHandle)
		{
			this.OwnerWindowHandle = ownerWindowHandle;
			this.Attach();
		}

		public void Detach()
		{
			// Called before any Attach, this writes the zero handle, which leaves the window with
			// no owner.
			User32.SetWindowLong(this.WindowHandle, WindowLongParameters.GWL_HWNDPARENT, this.OldOwnerWindowHandle.ToInt32());
		}

		public override string ToString()
		{
			return this.WindowHandle.ToString();
		}

		protected override void OnDispose(bool disposing)
		{
			this.Detach();
		}
	}
}
