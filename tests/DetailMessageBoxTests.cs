/*
 * Opens DetailMessageBox on a UiThread and inspects its dialog: message lines in one label,
 * details in a text box whose container stays hidden unless StartExpanded is passed, a Details
 * button that toggles it, a hidden Report button, and OK giving DialogResult.OK. Show is queued
 * with BeginInvoke so the test thread stays free while the dialog is open, and the dialog is then
 * found among the open forms by its caption.
 */
namespace Telbetra.Framework.UI.Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class DetailMessageBoxTests
    {
        [Fact]
        public void ShowsLinesAndCollapsedDetailsThatTheDetailsButtonTogglesAndOkReturnsOk()
        {
            using (var ui = new UiThread(() => new Form()))
            {
                DialogResult? result = null;
                ui.Form.BeginInvoke(new Action(() => result = DetailMessageBox.Show("Caption", new[] { "one", "two" }, new[] { "d1", "d2" }, MessageBoxIcon.Error)));
                Form dialog = WaitForDialog(ui, "Caption");

                // Collects every nested control once on the UI thread; later reads of their
                // properties still go through Invoke.
                var controls = ui.Invoke(() => UiThread.All(dialog).ToArray());
                var buttons = controls.OfType<Button>().ToDictionary(button => button.Text);
                TextBox details = controls.OfType<TextBox>().Single();
                // Visibility is read from the text box's parent, since the asserts expect that
                // container, not the text box, to toggle.
                Func<bool> detailsVisible = () => ui.Invoke(() => details.Parent.Visible);

                // Each message line is followed by a newline, the last one included, so two lines
                // give "one", newline, "two", newline.
                Assert.Equal("one" + Environment.NewLine + "two" + Environment.NewLine, ui.Invoke(() => controls.OfType<Label>().Single().Text));
                Assert.Equal(new[] { "d1", "d2" }, ui.Invoke(() => details.Lines));
                // ToDictionary would throw on two buttons with the same text; sorting makes the
                // check independent of control order.
                Assert.Equal(new[] { "Details", "OK", "Report" }, buttons.Keys.OrderBy(text => text));
                Assert.False(ui.Invoke(() => buttons["Report"].Visible));
                Assert.False(detailsVisible());

                ui.Invoke(() => buttons["Details"].PerformClick());
                Assert.True(detailsVisible());
                ui.Invoke(() => buttons["Details"].PerformClick());
                Assert.False(detailsVisible());

                ui.Invoke(() => buttons["OK"].PerformClick());
                // result is written only when Show returns on the UI thread, so the test polls for
                // it.
                UiThread.WaitUntil(() => ui.Invoke(() => result) == DialogResult.OK, "Show returns OK");
            }
        }

        [Fact]
        public void StartExpandedOpensTheDetailsAtStart()
        {
            using (var ui = new UiThread(() => new Form()))
            {
                ui.Form.BeginInvoke(new Action(() => DetailMessageBox.Show("Expanded", "message", new[] { "d" }, MessageBoxIcon.None, DetailMessageBoxOptions.StartExpanded)));
                Form dialog = WaitForDialog(ui, "Expanded");

                Assert.True(ui.Invoke(() => UiThread.All(dialog).OfType<TextBox>().Single().Parent.Visible));
                ui.Invoke(() => dialog.Close());
            }
        }

        [Fact]
        public void ANullMessageThrows()
        {
            // The casts choose the single-string and the string-array overloads.
            Assert.Throws<ArgumentNullException>(() => DetailMessageBox.Show("Caption", (string)null));
            Assert.Throws<ArgumentNullException>(() => DetailMessageBox.Show("Caption", (string[])null));
        }

        private static Form WaitForDialog(UiThread ui, string caption)
        {
            Form dialog = null;
            UiThread.WaitUntil(() => (dialog = ui.Invoke(() => UiThread.OpenForm<Form>(form => form.Text == caption && form.Visible))) != null, "the message box shows");
            return dialog;
        }
    }
}
