/*
 * Draws one line of text. When the text is wider than the control, it scrolls left one pixel per
 * timer tick; otherwise it is drawn still at the left edge and the timer stops. The Text setter
 * pads overflowing text with five spaces, which separates the end of the text from its repeat.
 * Each tick only invalidates the control, so all movement happens in OnPaint.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;


namespace Daldania.Classes
{
    public class MarqueeLabel : Control
    {
        int currentPos = 0;
        private string text;
        private IContainer components;
        private Timer timer;

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                using (Graphics g = this.CreateGraphics())
                    this.text = g.MeasureString(value, this.Font).Width > this.Width ? value + new string(' ', 5) : value;
                this.Invalidate();
            }
        }

        public int Interval
        {
            get
            {
                return this.timer.Interval;
            }
            set
            {
                this.timer.Interval = value;
            }
        }

        public MarqueeLabel()
        {
            InitializeComponent();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var stringSize = e.Graphics.MeasureString(this.Text, this.Font).Width;
            if (stringSize > this.Width)
            {
                // Because painting enables the timer, scrolling starts by itself whenever the text
                // overflows, for example after a resize or a text change.
                this.timer.Enabled = true;
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.DrawString(this.Text, this.Font, brush, this.currentPos, 0);
                    // A second copy is drawn one text width to the right. It fills the gap as the
                    // first copy slides off, so the loop has no break.
                    e.Graphics.DrawString(this.Text, this.Font, brush, stringSize + this.currentPos, 0);
                }
                this.currentPos--;
                // Once the offset has moved a full text width left, it wraps back. For example,
                // with width 80.4 and offset -81, the result is Convert.ToInt32(80.4) + (-81) =
                // -1, so the second copy now starts where the first one did.
                if (this.currentPos < 0 && Math.Abs(this.currentPos) >= stringSize)
                {
                    this.currentPos = Convert.ToInt32(stringSize) + this.currentPos;
                }
            }
            else
            {
                this.timer.Enabled = false;
                using (SolidBrush brush = new SolidBrush(this.ForeColor)) e.Graphics.DrawString(this.Text, this.Font, brush, 0, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                if (this.timer != null)
                {
                    this.timer.Dispose();
                }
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
            this.timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(timer_Tick);
            // 
            // MarqueeLabel
            // 
            this.ResumeLayout(false);
        }
        #endregion
    }
}
