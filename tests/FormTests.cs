/*
 * Tests form helpers on real windows: FormBase applies the state that LoadState sets and hands the
 * moved and resized bounds to SaveState, Focus finds the focused control with and without a type
 * filter, WindowOwner gives a window back its earlier owner when disposed, and Line.Empty runs
 * from (0, 0) to (0, 0). StateForm returns a given state from LoadState and keeps what SaveState
 * receives in Saved.
 */
namespace Telbetra.Framework.UI.Tests
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Xunit;

    public class FormTests
    {
        [Fact]
        public void FormBaseAppliesTheLoadedStateAndSavesTheBoundsAfterAMoveAndAResize()
        {
            StateForm form = null;
            // form is assigned on the UI thread and read below after that thread has ended.
            using (var ui = new UiThread(() => form = new StateForm(new FormState(120, 80, 400, 300, FormWindowState.Normal))))
            {
                Assert.Equal(new Rectangle(120, 80, 400, 300), ui.Invoke(() => form.Bounds));

                ui.Invoke(() => form.Location = new Point(150, 90));
                ui.Invoke(() => form.Size = new Size(500, 350));
            }

            // Checked after the using block, once UiThread.Dispose has closed the form, so the
            // saved bounds are those after the move and the resize.
            Assert.Equal("Left=150; Top=90; Width=500; Height=350; WindowState=Normal", form.Saved.ToString());
        }

        [Fact]
        public void FocusFindsTheFocusedControlAndItsTypeFilterRefusesAnotherType()
        {
            var textBox = new TextBox();
            using (var ui = new UiThread(() => new Form { Controls = { new Button(), textBox } }))
            {
                ui.Invoke(() => textBox.Focus());
                // The test polls until GetFocusControl reports the text box before trying the type
                // filter.
                UiThread.WaitUntil(() => ui.Invoke(() => Focus.GetFocusControl()) == textBox, "the text box has focus");

                // TextBox derives from TextBoxBase, so a base type passes the filter, while Button
                // does not match and gives null.
                Assert.Same(textBox, ui.Invoke(() => Focus.GetFocusControlWithType(typeof(TextBoxBase))));
                Assert.Null(ui.Invoke(() => Focus.GetFocusControlWithType(typeof(Button))));
            }
        }

        [Fact]
        public void WindowOwnerRestoresThePreviousOwnerOnDispose()
        {
            using (var window = new Form())
            using (var previousOwner = new Form())
            using (var owner = new Form())
            {
                UiThread.SetWindowLong(window.Handle, UiThread.GWL_HWNDPARENT, previousOwner.Handle.ToInt32());

                using (new WindowOwner(window.Handle, owner.Handle))
                {
                    // SetWindowLong returns the value it replaces, so writing the owner again
                    // reads the current owner without changing it.
                    Assert.Equal(owner.Handle.ToInt32(), UiThread.SetWindowLong(window.Handle, UiThread.GWL_HWNDPARENT, owner.Handle.ToInt32()));
                }

                // Writing 0 reads the owner left after Dispose and detaches the window before the
                // forms are disposed.
                Assert.Equal(previousOwner.Handle.ToInt32(), UiThread.SetWindowLong(window.Handle, UiThread.GWL_HWNDPARENT, 0));
            }
        }

        [Fact]
        public void LineEmptyIsALineFromAndTo00()
        {
            Assert.Equal(Point.Empty, Line.Empty.Begin);
            Assert.Equal(Point.Empty, Line.Empty.End);
        }

        private class StateForm : FormBase
        {
            private readonly FormState m_Loaded;

            public StateForm(FormState loaded)
            {
                this.m_Loaded = loaded;
                // Manual placement keeps Windows from choosing its own location over the one set
                // from the loaded state.
                this.StartPosition = FormStartPosition.Manual;
            }

            public FormState Saved { get; private set; }

            protected override void LoadState()
            {
                this.State = this.m_Loaded;
            }

            protected override void SaveState()
            {
                this.Saved = this.State;
            }
        }
    }
}
