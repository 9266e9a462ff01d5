/*
 * Draws a custom-painted button whose caption scrolls sideways when it is too wide to fit. A
 * Windows Forms timer invalidates the control on each tick. Each repaint moves the scroll one step
 * and then turns that same timer on or off, depending on whether the caption overflows. Mouse,
 * focus and enabled events only set flags and invalidate, and OnPaint reads those flags to pick
 * its colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace daldania.Classes
{
    public class MarqueeButton : Control
    {
        /// <summary>
        /// Owns the timer, so disposing it in Dispose also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Timer timer;
        /// <summary>
        /// Left x of the first caption copy when scrolling without an icon; it moves one pixel left
        /// per paint.
        /// </summary>
        private Int32 currentPos = 0;
        private string text;
        public Icon ButtonIcon;
        private bool _disabled;
        private bool _focused;
        private bool _isSelected;
        /// <summary>
        /// Unconsumed part of the doubled caption used when an icon is shown; the Text setter
        /// clears it so the next paint rebuilds it.
        /// </summary>
        private string txt;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 150;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            this.ResumeLayout(false);
        }

        #region Public Methods

        /// <summary>
        /// Declared without override, so it hides Control.Text and the caption lives only in the
        /// text field.
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                txt = null;
                this.Invalidate();
            }
        }

        /// <summary>
        /// OnPaint sets the interval to 400 or 150 on every scrolling repaint, so a value set here
        /// lasts only until then.
        /// </summary>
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
        #endregion

        #region Overrides

        public MarqueeButton()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            int iconWidth = 0;
            int distance = 3;

            Color backColor;

            // Focus wins over the pressed state, which wins over the normal colour.
            if (_focused)
            {
                backColor = Color.FromArgb(200, 175, 203);
                using (SolidBrush brush = new SolidBrush(backColor)) g.FillRectangle(brush, ClientRectangle);
            }
            else if (_isSelected)
            {
                backColor = Color.FromArgb(163, 116, 166);
                using (SolidBrush brush = new SolidBrush(backColor)) g.FillRectangle(brush, ClientRectangle);
            }
            else
            {
                backColor = Color.FromArgb(131, 67, 136);
                using (SolidBrush brush = new SolidBrush(backColor)) g.FillRectangle(brush, ClientRectangle);
            }


            // Caption is drawn in the highlight text color, or grayed while disabled, whatever
            // ForeColor was set to.
            this.ForeColor = _disabled ? SystemColors.GrayText : SystemColors.HighlightText;

            if (ButtonIcon != null)
            {
                g.DrawIcon(this.ButtonIcon, distance, (this.ClientRectangle.Height / 2) - (this.ButtonIcon.Height / 2));
                iconWidth = this.ButtonIcon.Width;
            }

            // Width and height minus one keep the right and bottom edges of the white border
            // inside the client area.
            using (Pen pen = new Pen(Color.White, 1)) g.DrawRectangle(pen, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

            SizeF textSize = g.MeasureString(this.Text, this.Font);

            Rectangle clientRect = new Rectangle(ClientRectangle.X, this.ClientRectangle.Y, ClientRectangle.Width - distance * 2, this.ClientRectangle.Height);
            // Centres the text in the space right of the icon; for text wider than that space
            // xStart goes below the icon edge and is clamped in textRect.
            int xStart = (iconWidth + (clientRect.Width - iconWidth - (int)textSize.Width) / 2);
            int yStart = ((clientRect.Height - (int)textSize.Height) / 2);

            // With client width 100 the usable width is 94; with a 16-pixel icon and 40-pixel
            // text, xStart is 16 + (94 - 16 - 40) / 2 = 35 and is kept, while 90-pixel text gives
            // 10, raised here to 19.
            Rectangle textRect = new Rectangle((xStart < distance + iconWidth ? distance + iconWidth : xStart), yStart, (int)textSize.Width, clientRect.Height);

            // Overflow means the text is wider than what remains after the icon and margin, 94 -
            // 19 = 75 pixels in that example.
            if (textSize.Width > (clientRect.Width - (distance + iconWidth)))
            {
                if (ButtonIcon != null)
                {
                    // Rebuilt once Substring has used it up or its length is exactly 50; each
                    // paint draws it and drops its first character, so it slides one character per
                    // tick.
                    if (string.IsNullOrEmpty(txt) || txt.Length == 50)
                    {
                        txt = "   " + this.Text + "    " + this.Text;
                    }

                    this.timer.Enabled = true;
                    this.timer.Interval = 400;

                    using (SolidBrush brush = new SolidBrush(this.ForeColor)) g.DrawString(txt, this.Font, brush, iconWidth + (distance * 2), yStart);
                    txt = txt.Substring(1);
                    return;
                }

                this.timer.Enabled = true;
                this.timer.Interval = 150;
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    g.DrawString(this.Text, this.Font, brush, this.currentPos, yStart);
                    // The second copy starts 10 pixels past the first copy's width, so it follows
                    // the first in from the right.
                    g.DrawString(this.Text, this.Font, brush, (textRect.Width + this.currentPos + 10), yStart);
                }

                this.currentPos--;

                // With a 120-pixel text width, currentPos runs 0, -1 … -120, then becomes 120 +
                // (-120) = 0 and the cycle repeats.
                if (this.currentPos < 0 && Math.Abs(this.currentPos) >= textRect.Width)
                {
                    this.currentPos = (textRect.Width + this.currentPos);
                    return;
                }
            }
            else
            {
                // text fits: no scrolling
                this.timer.Enabled = false;
                using (SolidBrush brush = new SolidBrush(this.ForeColor)) g.DrawString(this.Text, this.Font, brush, textRect);
            }
        }

        /// <summary>
        /// Left empty because OnPaint fills the whole client rectangle itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _isSelected = true;
            this.Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _isSelected = false;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            _disabled = !this.Enabled;
            this.Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            _focused = true;
            this.Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            _focused = false;
            this.Invalidate();
            base.OnLostFocus(e);
        }

        #endregion


        private void timer_Tick(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
