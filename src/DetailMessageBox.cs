/*
 * Static entry points that show a modal details dialog and return its DialogResult. Every overload
 * passes its work on to the five-argument string form. When no icon, options or details are given,
 * the Information icon and no options come from Defaults, and the details are an empty array. The
 * string-array message form first joins its lines into one string. The final overload builds the
 * dialog, sets the caption and the details lines, shows it and disposes it.
 */
namespace Telbetra.Framework.UI
{
    using System;
    using System.Text;
    using System.Windows.Forms;

    public static class DetailMessageBox
    {
        public static DialogResult Show(string caption, string message)
        {
            // With no details given, an empty array leaves the details box without lines.
            return Show(caption, message, new string[0], Defaults.Icon, Defaults.Options);
        }

        public static DialogResult Show(string caption, string[] message)
        {
            return Show(caption, message, new string[0], Defaults.Icon, Defaults.Options);
        }

        public static DialogResult Show(string caption, string message, string[] details)
        {
            return Show(caption, message, details, Defaults.Icon, Defaults.Options);
        }

        public static DialogResult Show(string caption, string[] message, string[] details)
        {
            return Show(caption, message, details, Defaults.Icon, Defaults.Options);
        }

        public static DialogResult Show(string caption, string message, string[] details, MessageBoxIcon icon)
        {
            return Show(caption, message, details, icon, Defaults.Options);
        }

        public static DialogResult Show(string caption, string[] message, string[] details, MessageBoxIcon icon)
        {
            return Show(caption, message, details, icon, Defaults.Options);
        }

        /// <summary>
        /// The message goes to the dialog's Message setter, so a null message throws
        /// ArgumentNullException. The dialog is disposed after ShowDialog returns.
        /// </summary>
        public static DialogResult Show(string caption, string message, string[] details, MessageBoxIcon icon, DetailMessageBoxOptions options)
        {
            using (DetailMessageBoxDialog dialog = new DetailMessageBoxDialog(message, icon, options))
            {
                dialog.Text = caption;
                dialog.Details.Lines = details;

                return dialog.ShowDialog();
            }
        }

        public static DialogResult Show(string caption, string[] message, string[] details, MessageBoxIcon icon, DetailMessageBoxOptions options)
        {
            // Checked here because otherwise the foreach below would fail with a
            // NullReferenceException instead of an exception that names the argument.
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            StringBuilder stringBuilder = new StringBuilder();
            // Each line is followed by Environment.NewLine, the last one included, so {"a","b"}
            // becomes a, newline, b, newline; an empty array gives an empty string, which the
            // dialog's Message setter accepts.
            foreach (string text in message)
            {
                stringBuilder.AppendLine(text);
            }

            return Show(caption, stringBuilder.ToString(), details, icon, options);
        }

        private static class Defaults
        {
            public const MessageBoxIcon Icon = MessageBoxIcon.Information;
            public const DetailMessageBoxOptions Options = DetailMessageBoxOptions.None;
        }
    }
}
