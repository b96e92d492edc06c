namespace Telbetra.Framework.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    partial class DetailMessageBoxDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_LabelMessage = new System.Windows.Forms.Label();
            this.m_ButtonDetails = new System.Windows.Forms.Button();
            this.m_ButtonOk = new System.Windows.Forms.Button();
            this.m_PictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.m_PanelDetails = new System.Windows.Forms.Panel();
            this.m_TextBoxDetails = new System.Windows.Forms.TextBox();
            this.m_ButtonReport = new System.Windows.Forms.Button();
            this.m_PanelMessage = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxIcon)).BeginInit();
            this.m_PanelDetails.SuspendLayout();
            this.m_PanelMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_LabelMessage.Location = new System.Drawing.Point(44, 2);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(548, 32);
            this.m_LabelMessage.TabIndex = 0;
            this.m_LabelMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_ButtonDetails
            // 
            this.m_ButtonDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_ButtonDetails.Location = new System.Drawing.Point(508, 53);
            this.m_ButtonDetails.Name = "m_ButtonDetails";
            this.m_ButtonDetails.Size = new System.Drawing.Size(85, 23);
            this.m_ButtonDetails.TabIndex = 2;
            this.m_ButtonDetails.Text = "SYS_VIEWDETAILS";
            this.m_ButtonDetails.UseVisualStyleBackColor = true;
            this.m_ButtonDetails.Click += new System.EventHandler(this.ButtonDetails_Click);
            // 
            // m_ButtonOk
            // 
            this.m_ButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_ButtonOk.Location = new System.Drawing.Point(417, 53);
            this.m_ButtonOk.Name = "m_ButtonOk";
            this.m_ButtonOk.Size = new System.Drawing.Size(85, 23);
            this.m_ButtonOk.TabIndex = 3;
            this.m_ButtonOk.Text = "OK";
            this.m_ButtonOk.UseVisualStyleBackColor = true;
            this.m_ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // m_PictureBoxIcon
            // 
            this.m_PictureBoxIcon.Location = new System.Drawing.Point(0, 0);
            this.m_PictureBoxIcon.Name = "m_PictureBoxIcon";
            this.m_PictureBoxIcon.Size = new System.Drawing.Size(34, 34);
            this.m_PictureBoxIcon.TabIndex = 4;
            this.m_PictureBoxIcon.TabStop = false;
            // 
            // m_PanelDetails
            // 
            this.m_PanelDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelDetails.Controls.Add(this.m_TextBoxDetails);
            this.m_PanelDetails.Controls.Add(this.m_ButtonReport);
            this.m_PanelDetails.Location = new System.Drawing.Point(12, 104);
            this.m_PanelDetails.Name = "m_PanelDetails";
            this.m_PanelDetails.Size = new System.Drawing.Size(596, 233);
            this.m_PanelDetails.TabIndex = 5;
            // 
            // m_TextBoxDetails
            // 
            this.m_TextBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxDetails.Location = new System.Drawing.Point(0, 0);
            this.m_TextBoxDetails.Multiline = true;
            this.m_TextBoxDetails.Name = "m_TextBoxDetails";
            this.m_TextBoxDetails.ReadOnly = true;
            this.m_TextBoxDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_TextBoxDetails.Size = new System.Drawing.Size(593, 199);
            this.m_TextBoxDetails.TabIndex = 1;
            this.m_TextBoxDetails.WordWrap = false;
            // 
            // m_ButtonReport
            // 
            this.m_ButtonReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonReport.Location = new System.Drawing.Point(510, 210);
            this.m_ButtonReport.Name = "m_ButtonReport";
            this.m_ButtonReport.Size = new System.Drawing.Size(85, 23);
            this.m_ButtonReport.TabIndex = 0;
            this.m_ButtonReport.Text = "SYS_REPORT";
            this.m_ButtonReport.UseVisualStyleBackColor = true;
            // 
            // m_PanelMessage
            // 
            this.m_PanelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelMessage.Controls.Add(this.m_ButtonOk);
            this.m_PanelMessage.Controls.Add(this.m_ButtonDetails);
            this.m_PanelMessage.Controls.Add(this.m_PictureBoxIcon);
            this.m_PanelMessage.Controls.Add(this.m_LabelMessage);
            this.m_PanelMessage.Location = new System.Drawing.Point(12, 12);
            this.m_PanelMessage.MinimumSize = new System.Drawing.Size(593, 77);
            this.m_PanelMessage.Name = "m_PanelMessage";
            this.m_PanelMessage.Size = new System.Drawing.Size(593, 77);
            this.m_PanelMessage.TabIndex = 6;
            this.m_PanelMessage.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelMessage_Paint);
            this.m_PanelMessage.Resize += new System.EventHandler(this.PanelMessage_Resize);
            // 
            // DetailMessageBoxDialog
            // 
            this.AcceptButton = this.m_ButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 349);
            this.Controls.Add(this.m_PanelMessage);
            this.Controls.Add(this.m_PanelDetails);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(628, 380);
            this.Name = "DetailMessageBoxDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = true;
            this.TopMost = true;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.DetailMessageBoxDialog_Load);
            this.ResizeBegin += new EventHandler(this.DetailMessageBoxDialog_ResizeBegin);
            this.Resize += new System.EventHandler(this.DetailMessageBoxDialog_Resize);
            this.ResizeEnd += new System.EventHandler(this.DetailMessageBoxDialog_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxIcon)).EndInit();
            this.m_PanelDetails.ResumeLayout(false);
            this.m_PanelDetails.PerformLayout();
            this.m_PanelMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label m_LabelMessage;
        private System.Windows.Forms.Button m_ButtonDetails;
        private System.Windows.Forms.Button m_ButtonOk;
        private System.Windows.Forms.PictureBox m_PictureBoxIcon;
        private System.Windows.Forms.Panel m_PanelDetails;
        private System.Windows.Forms.Button m_ButtonReport;
        private System.Windows.Forms.TextBox m_TextBoxDetails;
        private System.Windows.Forms.Panel m_PanelMessage;
    }
}
