/*
 * Maps the window handle from User32.GetFocus to its WinForms Control and can filter it by type,
 * returning null when no Control matches that handle or its type differs.
 */
using System;
using System.Windows.Forms;
using Telbetra.Framework.Interop.Win32;

namespace Telbetra.Framework.UI
{
    public class Focus
    {
        public static Control GetFocusControl()
        {
            IntPtr focusHandle = User32.GetFocus();
            return Control.FromHandle(focusHandle);
        }

        public static Control GetFocusControlWithType(Type controlType)
        {
            Control focusControl = GetFocusControl();

            if (focusControl != null && controlType.IsInstanceOfType(focusControl))
            {
                return focusControl;
            }

            return null;
        }
    }
}
