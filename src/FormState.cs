/*
 * Snapshot of a form's position, size and window state, read-only outside the class. It can be
 * built empty, with all bounds zero and Normal state, from explicit values, or copied from a Form,
 * where a null form throws.
 */
namespace Telbetra.Framework.UI
{
    using System;
    using System.Text;
    using System.Windows.Forms;

    public class FormState
    {
        public FormState()
        {
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Values are stored as given, without range checks; FormBase uses this to carry earlier
        /// bounds into a new window state.
        /// </summary>
        public FormState(int left, int top, int width, int height, FormWindowState windowState)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
            this.WindowState = windowState;
        }

        /// <summary>
        /// Copies the form's bounds as they stand, so for a maximized form they are the maximized
        /// bounds.
        /// </summary>
        public FormState(Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }

            this.Left = form.Left;
            this.Top = form.Top;
            this.Width = form.Width;
            this.Height = form.Height;
            this.WindowState = form.WindowState;
        }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public FormWindowState WindowState { get; private set; }

        /// <summary>
        /// Gives, for example, Left=10; Top=20; Width=300; Height=200; WindowState=Normal.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("Left=");
            stringBuilder.Append(this.Left);
            stringBuilder.Append("; ");
            stringBuilder.Append("Top=");
            stringBuilder.Append(this.Top);
            stringBuilder.Append("; ");
            stringBuilder.Append("Width=");
            stringBuilder.Append(this.Width);
            stringBuilder.Append("; ");
            stringBuilder.Append("Height=");
            stringBuilder.Append(this.Height);
            stringBuilder.Append("; ");
            stringBuilder.Append("WindowState=");
            stringBuilder.Append(this.WindowState.ToString());
            return stringBuilder.ToString();
        }
    }
}
