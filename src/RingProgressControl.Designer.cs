namespace Telbetra.Framework.UI
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class RingProgressControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_Animation = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();

            // 
            // m_Animation
            // 
            this.m_Animation.Interval = 120;

            // 
            // RingProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RingProgressControl";
            this.Size = new System.Drawing.Size(94, 94);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer m_Animation;
    }
}
