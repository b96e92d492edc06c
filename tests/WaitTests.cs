/*
 * Exercises WaitDialog and WaitIndicator over a parent form run by UiThread, and the animation of
 * RingProgressControl. The tests check argument validation, when the Cancel button shows,
 * ownership through GWL_HWNDPARENT, centring over the disabled parent, closing by timeout, Dispose
 * or Close, and the Cancelling and Cancelled events. Dialogs are found among Application.OpenForms
 * and read through their own Invoke, which runs each call on the thread that created them.
 */
namespace Telbetra.Framework.UI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    public class WaitTests
    {
        [Fact]
        public void WaitDialogShowsCancelOnlyWhenAllowedClosesOnCancelAndIsOwnedByItsParentOnceShown()
        {
            // A Win32Window over a zero handle is a non-null owner, so only the text argument is
            // null here.
            Assert.Throws<ArgumentNullException>(() => new WaitDialog(null, new Win32Window(IntPtr.Zero)));
            Assert.Throws<ArgumentNullException>(() => new WaitDialog("Working", null));

            using (var ui = new UiThread(() => new Form()))
            {
                bool shown = false;
                // Both dialogs are built on the UI thread with the test form as parent; the true
                // argument is what allows cancelling.
                WaitDialog allowed = ui.Invoke(() => new WaitDialog("Working", ui.Form, true));
                WaitDialog denied = ui.Invoke(() => new WaitDialog("Working", ui.Form));
                ui.Invoke(() =>
                {
                    allowed.Shown += (sender, e) => shown = true;
                    allowed.Show();
                    denied.Show();
                });
                // shown is set by the Shown handler on the UI thread and read back through Invoke.
                UiThread.WaitUntil(() => ui.Invoke(() => shown), "the dialog is shown");

                Button cancel = ui.Invoke(() => UiThread.All(allowed).OfType<Button>().Single());
                Assert.Equal("Cancel", ui.Invoke(() => cancel.Text));
                Assert.True(ui.Invoke(() => cancel.Visible));
                // The dialog without cancelling still holds a Cancel button, only hidden.
                Assert.False(ui.Invoke(() => UiThread.All(denied).OfType<Button>().Single().Visible));
                // Writing 0 returns the window's GWL_HWNDPARENT, which must be the test form's
                // handle once the dialog is shown.
                Assert.Equal(ui.Invoke(() => ui.Form.Handle.ToInt32()), ui.Invoke(() => UiThread.SetWindowLong(allowed.Handle, UiThread.GWL_HWNDPARENT, 0)));

                ui.Invoke(() => cancel.PerformClick());
                UiThread.WaitUntil(() => ui.Invoke(() => !allowed.Visible), "Cancel closes the dialog");
            }
        }

        [Fact]
        public void WaitIndicatorWithATimeoutOf0ShowsTheDialogOverTheDisabledParentUntilDisposed()
        {
            using (var ui = new UiThread(() => new Form { Size = new Size(600, 400) }))
            {
                // With a timeout of 0 the dialog stays open until Dispose, as the asserts below
                // require.
                var indicator = new WaitIndicator("Working", ui.Form, 0);
                WaitDialog dialog = WaitForDialog();
                Rectangle parent = ui.Invoke(() => ui.Form.Bounds);
                // Bounds are read through the dialog's own Invoke, and the cast is needed because
                // Invoke returns object.
                Rectangle bounds = (Rectangle)dialog.Invoke(new Func<Rectangle>(() => dialog.Bounds));

                Assert.False(ui.Invoke(() => ui.Form.Enabled));
                // The dialog is centred with integer division: in a 600 by 400 parent at (100,
                // 50), a 300 by 100 dialog sits at (100 + 150, 50 + 150) = (250, 200).
                Assert.Equal(new Point(parent.X + (parent.Width - bounds.Width) / 2, parent.Y + (parent.Height - bounds.Height) / 2), bounds.Location);

                indicator.Dispose();
                // The parent is enabled again as soon as Dispose returns, while the dialog may
                // close later.
                Assert.True(ui.Invoke(() => ui.Form.Enabled));
                UiThread.WaitUntil(() => ui.Invoke(() => OpenDialog() == null), "the dialog closes");

                // Disposed on the UI thread before the worker has built the dialog: none shows.
                ui.Invoke(() => new WaitIndicator("Working", ui.Form).Dispose());
                // The pause gives a dialog time to appear before the check that none did.
                Thread.Sleep(1000);
                Assert.True(ui.Invoke(() => OpenDialog() == null && ui.Form.Enabled));
            }
        }

        [Fact]
        public void WaitIndicatorClosesWhenTheTimeoutElapsesAndItsTimerThenLeavesTheParentAlone()
        {
            using (var ui = new UiThread(() => new Form()))
            {
                // Not disposed: only the 300 ms timeout can close this indicator.
                new WaitIndicator("Working", ui.Form, 300);
                WaitForDialog();
                UiThread.WaitUntil(() => ui.Invoke(() => OpenDialog() == null && ui.Form.Enabled), "the timeout closes the dialog");

                // Disposed before its 1000 ms timeout elapses.
                using (new WaitIndicator("Working", ui.Form, 1000))
                {
                    WaitForDialog();
                }

                new WaitIndicator("Working", ui.Form, 1000, true);
                WaitDialog closed = WaitForDialog();
                // Close runs on the dialog's thread, and the indicator itself is left undisposed.
                closed.Invoke(new Action(() => closed.Close()));
                UiThread.WaitUntil(() => ui.Invoke(() => OpenDialog() == null && ui.Form.Enabled), "the dialog closes");

                // No timer of these three indicators re-enables the parent: the elapsed one, the disposed one nor the closed one.
                using (new WaitIndicator("Working", ui.Form))
                {
                    WaitForDialog();
                    // The pause outlasts the 300 and 1000 ms timeouts above, so a timer left from
                    // those indicators would have re-enabled the parent by now.
                    Thread.Sleep(1000);
                    Assert.False(ui.Invoke(() => ui.Form.Enabled));
                }
            }
        }

        [Fact]
        public void ClosingTheWaitIndicatorRaisesCancellingWhichCanKeepItOpenThenCancelled()
        {
            using (var ui = new UiThread(() => new Form()))
            using (var indicator = new WaitIndicator("Working", ui.Form, true))
            {
                var raised = new List<string>();
                indicator.Cancelling += (sender, e) =>
                {
                    raised.Add("Cancelling");
                    // Only the first Cancelling sets Cancel, so the first click keeps the dialog
                    // open and the second lets it close.
                    e.Cancel = raised.Count == 1;
                };
                indicator.Cancelled += (sender, e) => raised.Add("Cancelled");
                WaitDialog dialog = WaitForDialog();
                Action clickCancel = () => dialog.Invoke(new Action(() => UiThread.All(dialog).OfType<Button>().Single().PerformClick()));

                clickCancel();
                // Cancelling has been raised by the time the click's Invoke returns, while
                // Cancelled is waited for below.
                Assert.Equal(new[] { "Cancelling" }, raised);
                Assert.True((bool)dialog.Invoke(new Func<bool>(() => dialog.Visible)));

                clickCancel();
                UiThread.WaitUntil(() => raised.Count == 3, "Cancelled is raised");
                Assert.Equal(new[] { "Cancelling", "Cancelling", "Cancelled" }, raised);
                // Closing through Cancel re-enables the parent.
                Assert.True(ui.Invoke(() => ui.Form.Enabled));
            }
        }

        [Fact]
        public void RingTurnsWhileRunningAndDrawsEveryDotFaintWhenStopped()
        {
            using (var ui = new UiThread(() => new Form { Controls = { new RingProgressControl { Size = new Size(40, 40) } } }))
            {
                RingProgressControl ring = ui.Invoke(() => ui.Form.Controls.OfType<RingProgressControl>().Single());
                // Renders the ring into a 40 by 40 bitmap and returns its 1600 pixels row by row:
                // index i is pixel (i % 40, i / 40), so 41 is (1, 1).
                Func<Color[]> draw = () => ui.Invoke(() =>
                {
                    using (var bitmap = new Bitmap(40, 40))
                    {
                        ring.DrawToBitmap(bitmap, new Rectangle(0, 0, 40, 40));
                        return Enumerable.Range(0, 1600).Select(i => bitmap.GetPixel(i % 40, i / 40)).ToArray();
                    }
                });
                // A full dot is a pixel whose ARGB equals SegmentColor exactly.
                Func<Color[], bool> hasFullDot = pixels => pixels.Any(pixel => pixel.ToArgb() == ring.SegmentColor.ToArgb());

                Color[] first = draw();
                Assert.True(hasFullDot(first));
                // The ring counts as turning once a later frame differs from the first in any
                // pixel.
                UiThread.WaitUntil(() => !draw().SequenceEqual(first), "the ring turns");

                ui.Invoke(() => ring.Stop());
                Assert.False(hasFullDot(draw()));

                ui.Invoke(() => ring.Start());
                // Start draws a full dot at once, without waiting for the ring to turn.
                Assert.True(hasFullDot(draw()));
            }
        }

        private static WaitDialog WaitForDialog()
        {
            WaitDialog dialog = null;
            // A dialog counts once it is found and visible; Visible is read on the dialog's own
            // thread.
            UiThread.WaitUntil(() => (dialog = OpenDialog()) != null && (bool)dialog.Invoke(new Func<bool>(() => dialog.Visible)), "the wait dialog shows");
            return dialog;
        }

        private static WaitDialog OpenDialog()
        {
            // Skips any dialog that is already disposed.
            return UiThread.OpenForm<WaitDialog>(dialog => !dialog.IsDisposed);
        }
    }
}
