/*
 * Small dialog with a message, a spinning RingProgressControl and an optional Cancel button. The
 * constructor sets the message and a required parent window, and shows Cancel only when
 * cancellation is allowed. When the dialog is shown, its native owner is set to the parent's
 * handle through SetWindowLong with GWL_HWNDPARENT, and then it is brought to the front.
 */
namespace Telbetra.Framework.UI
{
    using System;
    using System.Windows.Forms;
    using Telbetra.Framework.ApplicationServices.Resources;
    using Telbetra.Framework.Interop.Win32;
    using Telbetra.Framework.Interop.Win32.Constants;

    public partial class WaitDialog : Form
    {
        private IWin32Window m_ParentWindow;

        /// <summary>
        /// Defaults to no Cancel button.
        /// </summary>
        public WaitDialog(string message, IWin32Window parentWindow) : this(message, parentWindow, false)
        {
        }

        public WaitDialog(string message, IWin32Window parentWindow, bool isCancellationAllowed)
        {
            this.InitializeComponent();

            this.Message = message;
            // A null parent window throws here, since OnShown needs its handle.
            this.ParentWindow = parentWindow;

            this.ButtonCancel.Visible = isCancellationAllowed;
            this.ButtonCancel.Click += this.OnCancelClick;

            ResourceManager.Default.ApplyResources(this.ButtonCancel);
        }

        public string Message
        {
            get
            {
                return this.m_Message.Text;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this.m_Message.Text = value;
            }
        }

        public bool IsCancellationAllowed
        {
            get
            {
                return this.ButtonCancel.Visible;
            }
        }

        private IWin32Window ParentWindow
        {
            get
            {
                return this.m_ParentWindow;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this.m_ParentWindow = value;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // Runs before base.OnShown, so Shown handlers see the owner already set.
            User32.SetWindowLong(this.Handle, WindowLongParameters.GWL_HWNDPARENT, this.ParentWindow.Handle.ToInt32());
            this.BringToFront();

            base.OnShown(e);
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // Only closes the form; when it is shown modally, the designer's DialogResult of
            // Cancel on the button supplies the result.
            this.Close();
        }
    }
}
