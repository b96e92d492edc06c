namespace Telbetra.Framework.UI
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class WaitDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_Message = new System.Windows.Forms.Label();
            this.ringProgressControl1 = new Telbetra.Framework.UI.RingProgressControl();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // 
            // m_Message
            // 
            this.m_Message.Location = new System.Drawing.Point(10, 15);
            this.m_Message.Name = "m_Message";
            this.m_Message.Size = new System.Drawing.Size(410, 43);
            this.m_Message.TabIndex = 1;
            this.m_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // ringProgressControl1
            // 
            this.ringProgressControl1.Location = new System.Drawing.Point(199, 64);
            this.ringProgressControl1.Name = "ringProgressControl1";
            this.ringProgressControl1.SegmentColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.ringProgressControl1.Size = new System.Drawing.Size(40, 40);
            this.ringProgressControl1.TabIndex = 0;

            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(345, 78);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "CANCEL";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Visible = false;

            // 
            // WaitDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(432, 113);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.m_Message);
            this.Controls.Add(this.ringProgressControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }

        #endregion

        private Telbetra.Framework.UI.RingProgressControl ringProgressControl1;
        private System.Windows.Forms.Label m_Message;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
