using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using daldania.Properties;

namespace daldania.Controls
{
    /// <summary>
    /// Notification bar: shows one notification's text, colored by its type, and plays the error
    /// or success sound.
    /// </summary>
    public class Notify : UserControl
    {
        /// <summary>
        /// Text and type (one of Const.NOTIFY_*) of a notification.
        /// </summary>
        public class Notification
        {
            public string Text;
            public int Type;

            public Notification(string text, int type)
            {
                Text = text;
                Type = type;
            }
        }

        private readonly Label lblText = new Label();

        public Notify()
        {
            lblText.Dock = DockStyle.Fill;
            lblText.Padding = new Padding(3);
            lblText.ForeColor = Color.White;
            Controls.Add(lblText);
        }

        public void Load(Notification notification, bool playSound)
        {
            lblText.Text = notification.Text;
            bool error = notification.Type == Const.NOTIFY_ERROR;
            BackColor = error ? Color.FromArgb(192, 0, 0) : Color.FromArgb(0, 128, 64);
            if (playSound)
            {
                new SoundPlayer(new MemoryStream(error ? Resources.Error_Sound : Resources.Success_Sound)).Play();
            }
        }

        /// <summary>
        /// Height that shows the whole loaded text at the bar's width.
        /// </summary>
        public int GetHeight()
        {
            using (Graphics g = CreateGraphics())
            {
                SizeF size = g.MeasureString(lblText.Text, lblText.Font, Math.Max(1, Width - lblText.Padding.Horizontal));
                return (int)Math.Ceiling(size.Height) + lblText.Padding.Vertical + 2;
            }
        }

        public void Reset()
        {
            lblText.Text = string.Empty;
        }
    }
}
