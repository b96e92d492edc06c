/*
 * Draws a spinner of eight dots on a ring and moves it on a timer. Each Tick moves m_CurrentStep
 * through 1 to 8 and invalidates the control. OnPaint rotates the whole ring by 45 degrees per
 * step and fills the dots with rising alpha, so the brightest dot moves one place per tick. When
 * the timer is stopped, each dot is painted at the same faint alpha; Start and Stop only switch
 * the timer.
 */
namespace Telbetra.Framework.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class RingProgressControl : UserControl
    {
        private Color m_SegmentColor = Color.FromArgb(0, 255, 0);
        private int m_CurrentStep = 1;

        public RingProgressControl()
        {
            this.InitializeComponent();

            // Set the style for the RingProgressControl
            this.SetStyle(
                ControlStyles.UserPaint | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.OptimizedDoubleBuffer, true);
            // ResizeRedraw repaints on every resize, which OnPaint needs because each size in it
            // comes from the control's smaller side.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Enabled here, so the spinner runs from creation at the designer's 120 ms interval
            // without a Start call.
            this.m_Animation.Enabled = true;
            this.m_Animation.Tick += this.TimerElapsed;
        }

        private int Segments
        {
            get
            {
                return 8;
            }
        }

        public Color SegmentColor
        {
            get
            {
                return this.m_SegmentColor;
            }
            set
            {
                this.m_SegmentColor = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            float angle = 360f / this.Segments;

            float offset = 0f;
            float ellipseDimension = 0f;
            int colorAlpha = 0;

            // Drawing centres on half the smaller side, using integer halves; a 40 by 40 control
            // rotates about (20,20).
            int clientSize = Math.Min(this.Width, this.Height);

            // Translate and rotate 
            e.Graphics.TranslateTransform(clientSize / 2, clientSize / 2);
            e.Graphics.RotateTransform(angle * this.m_CurrentStep);

            // Set up the smoothing for the ellipse to be drawn.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            for (int i = 1; i <= this.Segments; i++)
            {
                if (!this.m_Animation.Enabled)
                {
                    colorAlpha = 31;
                }
                else
                {
                    // Alpha rises with the dot index: 255*1/8 truncates to 31 for dot 1, dot 4
                    // gets 127 and dot 8 gets 255.
                    colorAlpha = (int)(255 * (float)i / this.Segments);

                    if (colorAlpha > 255)
                    {
                        colorAlpha = 0;
                    }
                }

                using (SolidBrush brushSegment = new SolidBrush(Color.FromArgb(colorAlpha, this.SegmentColor)))
                {
                    // For clientSize 40, the offset is 40/9 = 4 by integer division and each dot
                    // is 40/4.5, about 8.9, pixels across.
                    offset = clientSize / 9;
                    ellipseDimension = clientSize / 4.5f;

                    // draw the ellipse with the calculated Alpha color.
                    e.Graphics.FillEllipse(brushSegment, offset, offset, ellipseDimension, ellipseDimension);
                    // Eight 45-degree turns complete the circle, placing each dot one slot further
                    // round.
                    e.Graphics.RotateTransform(angle);
                }
            }
        }

        private void TimerElapsed(object sender, EventArgs e)
        {
            // This method repaints the RingProgressControl after the timer is elapsed.
            if (!this.DesignMode)
            {
                // Step 8 wraps to 1, so the starting rotation runs from 45 to 360 degrees.
                if (this.m_CurrentStep + 1 <= this.Segments)
                {
                    this.m_CurrentStep++;
                }
                else
                {
                    this.m_CurrentStep = 1;
                }

                this.Invalidate();
            }
        }

        public void Start()
        {
            this.m_Animation.Start();
        }

        public void Stop()
        {
            this.m_Animation.Stop();
        }
    }
}
