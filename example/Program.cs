namespace Telbetra.Framework.UI.Example
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// A program that uses the library: a main window that keeps its bounds between runs, with a
    /// ring progress control, a message box and a wait indicator.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
        }
    }

    internal class MainForm : FormBase
    {
        private static readonly string StateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainForm.state");

        public MainForm()
        {
            this.Text = "Telbetra.Framework.UI example";

            var buttonMessage = new Button { Text = "Message box", Location = new Point(70, 12), Width = 100 };
            buttonMessage.Click += (sender, e) => DetailMessageBox.Show(
                "Example",
                new[] { "The report could not be saved.", "Try again later." },
                new[] { "File: report.txt", "Reason: the disk is full." },
                MessageBoxIcon.Warning);

            // The timeout closes the indicator, so it is not disposed here.
            var buttonWait = new Button { Text = "Wait", Location = new Point(70, 42), Width = 100 };
            buttonWait.Click += (sender, e) => new WaitIndicator("Please wait ...", this, 5000, true);

            this.Controls.Add(new RingProgressControl { Location = new Point(12, 12), Size = new Size(40, 40) });
            this.Controls.Add(buttonMessage);
            this.Controls.Add(buttonWait);
        }

        /// <summary>
        /// Reads the state that SaveState wrote: "Left=..; Top=..; Width=..; Height=..; WindowState=..".
        /// </summary>
        protected override void LoadState()
        {
            if (File.Exists(StateFile))
            {
                string[] values = File.ReadAllText(StateFile).Split(';').Select(pair => pair.Split('=')[1].Trim()).ToArray();
                this.State = new FormState(
                    int.Parse(values[0]),
                    int.Parse(values[1]),
                    int.Parse(values[2]),
                    int.Parse(values[3]),
                    (FormWindowState)Enum.Parse(typeof(FormWindowState), values[4]));
            }
        }

        protected override void SaveState()
        {
            File.WriteAllText(StateFile, this.State.ToString());
        }
    }
}
