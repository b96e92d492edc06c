/*
 * Dialog that shows a message with a system icon, a two-pixel separator under it, and a details
 * text box that can be shown or hidden. The constructor stores the message, icon and options, and
 * Load turns the icon into an image, collapses the dialog unless StartExpanded is set, and hides
 * the report button when NoReport is set. The details button switches between Collapse and Expand,
 * which move the window height by the 249-pixel gap between the two minimum sizes plus any height
 * the user added by dragging, which ResizeBegin and ResizeEnd track in m_HeightIncrease.
 */
namespace Telbetra.Framework.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Telbetra.Framework.ApplicationServices.Resources;
    using Telbetra.Framework.Interop.Win32;

    internal partial class DetailMessageBoxDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Windows class style that disables the window's close button and Close menu item, so the
        /// dialog is left through the OK button.
        /// </summary>
        private const int CS_NOCLOSE = 0x0200;

        /// <summary>
        /// Heights 131 and 380 differ by 249, the amount Collapse takes off and Expand adds to the
        /// window height.
        /// </summary>
        private static readonly System.Drawing.Size MinimumSizeCollapsed = new Size(628, 131);
        private static readonly System.Drawing.Size MinimumSizeExpanded = new Size(628, 380);

        private MessageBoxIcon m_MessageIcon = MessageBoxIcon.Error;
        private DetailMessageBoxOptions m_Options;
        /// <summary>
        /// Starts true to match the designer layout, which has the details panel showing; Load
        /// collapses from there.
        /// </summary>
        private bool m_IsExpanded = true;
        private Line m_GrayLine = new Line();
        private Line m_WhiteLine = new Line();
        /// <summary>
        /// Height the user added by dragging since the last Expand or Collapse; during a drag it
        /// briefly holds the starting height instead.
        /// </summary>
        private int m_HeightIncrease;

        public DetailMessageBoxDialog(string message, MessageBoxIcon messageIcon, DetailMessageBoxOptions options)
        {
            this.InitializeComponent();

            ResourceManager.Default.ApplyResources(this.m_ButtonOk);
            ResourceManager.Default.ApplyResources(this.m_ButtonDetails);
            ResourceManager.Default.ApplyResources(this.m_ButtonReport);

            this.Message = message;
            this.MessageIcon = messageIcon;
            // NoReport is always added here, so Load hides the report button unless Options is
            // reassigned before the form loads.
            this.Options = options | DetailMessageBoxOptions.NoReport;
        }

        public string Message
        {
            get
            {
                return this.m_LabelMessage.Text;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this.m_LabelMessage.Text = value;
            }
        }

        public MessageBoxIcon MessageIcon
        {
            get
            {
                return this.m_MessageIcon;
            }
            set
            {
                this.m_MessageIcon = value;
            }
        }

        public DetailMessageBoxOptions Options
        {
            get
            {
                return this.m_Options;
            }
            set
            {
                this.m_Options = value;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return this.m_IsExpanded;
            }
            private set
            {
                this.m_IsExpanded = value;
            }
        }

        public Line GrayLine
        {
            get
            {
                return this.m_GrayLine;
            }
        }

        public Line WhiteLine
        {
            get
            {
                return this.m_WhiteLine;
            }
        }

        /// <summary>
        /// Exposes the text box itself, so callers fill it through its Lines property.
        /// </summary>
        public TextBox Details
        {
            get
            {
                return this.m_TextBoxDetails;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle |= CS_NOCLOSE;
                return createParams;
            }
        }

        private void Collapse()
        {
            this.IsExpanded = false;
            // The minimum is lowered before the height shrinks; otherwise the expanded minimum of
            // 380 would clamp the new height.
            this.MinimumSize = DetailMessageBoxDialog.MinimumSizeCollapsed;
            this.m_PanelDetails.Visible = false;
            int heightDifference = DetailMessageBoxDialog.MinimumSizeExpanded.Height - DetailMessageBoxDialog.MinimumSizeCollapsed.Height;
            // Example: an expanded window of 380 dragged to 420 has an increase of 40, so Height
            // drops by 249 + 40 back to 131.
            this.Height -= heightDifference + this.m_HeightIncrease;
            this.m_HeightIncrease = 0;
        }

        private void Expand()
        {
            this.IsExpanded = true;

            this.m_PanelDetails.Visible = true;
            int heightDifference = DetailMessageBoxDialog.MinimumSizeExpanded.Height - DetailMessageBoxDialog.MinimumSizeCollapsed.Height;
            this.Height += heightDifference;
            // A fixed panel height, which matches the designer size.
            this.m_PanelDetails.Height = 233;
            // Raised after the height grows, so the larger minimum never fights the current size.
            this.MinimumSize = DetailMessageBoxDialog.MinimumSizeExpanded;
            this.m_HeightIncrease = 0;

            // The details panel goes 15 pixels under the message panel, e.g. 12 + 77 + 15 = 104,
            // the designer position; the message panel may have stretched while collapsed.
            System.Drawing.Point detailsLocation = m_PanelDetails.Location;
            detailsLocation.Y = m_PanelMessage.Location.Y;
            detailsLocation.Y += m_PanelMessage.Height;
            detailsLocation.Y += 15;
            this.m_PanelDetails.Location = detailsLocation;
        }

        /// <summary>
        /// CreateGraphics is called on every paint and resize; the Graphics and the Pen are
        /// disposed each time.
        /// </summary>
        private void DrawLine()
        {
            using (Graphics graphics = this.m_PanelMessage.CreateGraphics())
            using (Pen pen = new Pen(SystemColors.Control))
            {
                //clear the old line
                graphics.DrawLine(pen, this.GrayLine.Begin, this.GrayLine.End);
                graphics.DrawLine(pen, this.WhiteLine.Begin, this.WhiteLine.End);

                //draw the new line
                int begin = 0;
                int end = this.m_PanelMessage.Width;
                // Example: label at Y 2 with height 32 gives row 44, so the gray line is at 44 and
                // the white one at 45, across the panel's full width.
                int row = m_LabelMessage.Location.Y + m_LabelMessage.Height + 10;

                this.GrayLine.Begin = new Point(begin, row);
                this.GrayLine.End = new Point(end, row);

                this.WhiteLine.Begin = new Point(begin, row + 1);
                this.WhiteLine.End = new Point(end, row + 1);

                graphics.DrawLine(Pens.Gray, this.GrayLine.Begin, this.GrayLine.End);
                graphics.DrawLine(Pens.White, this.WhiteLine.Begin, this.WhiteLine.End);
            }
        }

        private void ButtonDetails_Click(object sender, EventArgs e)
        {
            if (this.IsExpanded)
            {
                this.Collapse();
            }
            else
            {
                this.Expand();
            }
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult first makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void DetailMessageBoxDialog_Load(object sender, EventArgs e)
        {
            // MessageBoxIcon.None, or any value not listed, hides the picture box.
            if (this.MessageIcon == MessageBoxIcon.Information)
            {
                this.m_PictureBoxIcon.Image = SystemIcons.Information.ToBitmap();
            }
            else if (this.MessageIcon == MessageBoxIcon.Error)
            {
                this.m_PictureBoxIcon.Image = SystemIcons.Error.ToBitmap();
            }
            else if (this.MessageIcon == MessageBoxIcon.Warning)
            {
                this.m_PictureBoxIcon.Image = SystemIcons.Warning.ToBitmap();
            }
            else if (this.MessageIcon == MessageBoxIcon.Exclamation)
            {
                this.m_PictureBoxIcon.Image = SystemIcons.Exclamation.ToBitmap();
            }
            else if (this.MessageIcon == MessageBoxIcon.Hand)
            {
                this.m_PictureBoxIcon.Image = SystemIcons.Hand.ToBitmap();
            }
            else if (this.MessageIcon == MessageBoxIcon.Asterisk)
            {
                this.m_PictureBoxIcon.Image = SystemIcons.Asterisk.ToBitmap();
            }
            else if (this.MessageIcon == MessageBoxIcon.Question)
            {
                this.m_PictureBoxIcon.Image = SystemIcons.Question.ToBitmap();
            }
            else
            {
                this.m_PictureBoxIcon.Visible = false;
            }

            // Collapse runs during Load, before the form is shown, so the dialog first appears at
            // its collapsed height.
            if ((this.Options & DetailMessageBoxOptions.StartExpanded) != DetailMessageBoxOptions.StartExpanded)
            {
                this.Collapse();
            }

            if ((this.Options & DetailMessageBoxOptions.NoReport) == DetailMessageBoxOptions.NoReport)
            {
                this.m_ButtonReport.Visible = false;
            }
        }

        private void PanelMessage_Resize(object sender, EventArgs e)
        {
            this.DrawLine();
        }

        private void PanelMessage_Paint(object sender, PaintEventArgs e)
        {
            this.DrawLine();
        }

        private void DetailMessageBoxDialog_Resize(object sender, EventArgs e)
        {
            // While collapsed, the message panel fills the form, e.g. a 131-pixel form gives a
            // panel height of 78; while expanded, the anchored details panel takes the change
            // instead.
            if (!this.IsExpanded)
            {
                this.m_PanelMessage.Height = this.Height - 53;
            }
        }

        /// <summary>
        /// Stores the starting height less what earlier drags added, so that ResizeEnd turns it
        /// into the whole increase that Collapse later takes back; a move keeps that increase.
        /// </summary>
        private void DetailMessageBoxDialog_ResizeBegin(object sender, EventArgs e)
        {
            this.m_HeightIncrease = this.Height - this.m_HeightIncrease;
        }

        private void DetailMessageBoxDialog_ResizeEnd(object sender, EventArgs e)
        {
            // Example: starting at 380 with increase 0, ResizeBegin stores 380 and ending at 420
            // gives 40; a second drag from 420 stores 380 and ending at 450 gives 70.
            this.m_HeightIncrease = this.Height - this.m_HeightIncrease;

            // Collapsed, the hidden details panel is zeroed so it takes no height; Expand restores
            // 233.
            if (!this.IsExpanded)
            {
                this.m_PanelDetails.Height = 0;
            }
            else
            {
                System.Drawing.Point detailsLocation = m_PanelDetails.Location;
                detailsLocation.Y = m_PanelMessage.Location.Y;
                detailsLocation.Y += m_PanelMessage.Height;
                detailsLocation.Y += 15;
                this.m_PanelDetails.Location = detailsLocation;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Centering runs after the form is shown and replaces the CenterParent start position
            // set in the designer.
            this.CenterToScreen();
            Helper.SetForegroundWindowForced(this.Handle);
        }
    }
}
