/*
 * A white drawing area: dragging with the left button draws 2-pixel black lines onto an offscreen
 * bitmap, OnPaint copies that bitmap to the screen with a gray border, and ToBytes exports it as
 * PNG. OnMouseDown stores the start point, and OnMouseMove joins it to each new point. Clear
 * replaces the bitmap at the control's current size, and OnResize calls Clear, so resizing wipes
 * any drawing.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace daldania.Controls
{
    /// <summary>
    /// Area on which the user draws a signature with the stylus or mouse.
    /// </summary>
    public class Signature : Control
    {
        private Bitmap bitmap;
        private Point last;
        /// <summary>
        /// Stays true until a stroke is drawn, so ToBytes returns null for an untouched or cleared
        /// area even though its bitmap exists.
        /// </summary>
        private bool empty = true;

        public Signature()
        {
            BackColor = Color.White;
            Clear();
        }

        /// <summary>
        /// Wipes the drawing, sized to the control.
        /// </summary>
        public void Clear()
        {
            // Bitmap rejects a zero width or height, which the control has before it is sized,
            // hence the minimum of 1.
            bitmap = new Bitmap(System.Math.Max(1, Width), System.Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.White);
            empty = true;
            Invalidate();
        }

        /// <summary>
        /// The drawing as a PNG image, or null when nothing was drawn.
        /// </summary>
        public byte[] ToBytes()
        {
            if (empty) return null;
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            Clear();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            last = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Starts from the point saved by the last mouse-down or move, so each drag segment
                // continues the stroke without gaps.
                using (Graphics g = Graphics.FromImage(bitmap)) g.DrawLine(new Pen(Color.Black, 2), last, e.Location);
                last = e.Location;
                empty = false;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(bitmap, 0, 0);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
        }
    }
}
