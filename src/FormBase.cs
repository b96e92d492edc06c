/*
 * Keeps a snapshot of the form's restorable bounds and window state in State, retaken on every
 * move and resize, and applies it when the form loads. While the form is Normal, the snapshot is
 * copied from the form. While it is Maximized, the last normal bounds are kept and Maximized is
 * recorded. While it is Minimized, those bounds are kept and Normal is recorded. OnLoad calls the
 * LoadState hook before applying State, and OnClosed calls SaveState, so a subclass can replace
 * State in one and read it in the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Telbetra.Framework.UI
{
    public class FormBase : Form
    {
        private FormState m_State;

        protected FormBase()
        {
            // Taken at construction so State is non-null before any move, resize or LoadState.
            this.State = new FormState(this);
        }

        protected FormState State
        {
            get
            {
                return this.m_State;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this.m_State = value;
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            if (this.WindowState == FormWindowState.Normal)
            {
                this.State = new FormState(this);
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                // When maximized, the form's bounds describe the maximized window, so the earlier
                // normal bounds are carried over.
                this.State = new FormState(
                    this.State.Left, 
                    this.State.Top, 
                    this.State.Width, 
                    this.State.Height, 
                    this.WindowState);
            }
            else if (this.WindowState == FormWindowState.Minimized)
            {
                // A minimized form is recorded as Normal, so loading this state never opens the
                // form minimized.
                this.State = new FormState(
                    this.State.Left, 
                    this.State.Top, 
                    this.State.Width, 
                    this.State.Height, 
                    FormWindowState.Normal);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (this.WindowState == FormWindowState.Normal)
            {
                this.State = new FormState(this);
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.State = new FormState(
                    this.State.Left,
                    this.State.Top,
                    this.State.Width,
                    this.State.Height,
                    this.WindowState);
            }
            else if (this.WindowState == FormWindowState.Minimized)
            {
                this.State = new FormState(
                    this.State.Left, 
                    this.State.Top, 
                    this.State.Width, 
                    this.State.Height, 
                    FormWindowState.Normal);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.LoadState();

            // Copied to a local first: setting Size and Location raises OnSizeChanged and
            // OnLocationChanged, which replace State while the window is Normal, so reading State
            // after that would give partly updated values.
            FormState state = this.State;
            this.Size = new Size(state.Width, state.Height);
            this.Location = new System.Drawing.Point(state.Left, state.Top);
            this.WindowState = state.WindowState;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            this.SaveState();
        }

        protected virtual void LoadState()
        {
        }

        protected virtual void SaveState()
        {
        }
    }
}
