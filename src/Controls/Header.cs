using System.Drawing;
using System.Windows.Forms;
using Daldania.Classes;

namespace daldania.Controls
{
    /// <summary>
    /// Screen header: the title, scrolled when it is too long, with the current site beside it.
    /// </summary>
    public class Header : UserControl
    {
        private readonly MarqueeLabel lblTitle = new MarqueeLabel();
        private readonly Label lblSite = new Label();

        public Header()
        {
            lblSite.Dock = DockStyle.Right;
            lblSite.Width = 70;
            lblSite.TextAlign = ContentAlignment.MiddleRight;
            lblSite.ForeColor = Color.White;
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.ForeColor = Color.White;
            lblTitle.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            Controls.Add(lblTitle);
            Controls.Add(lblSite);
        }

        public string Site
        {
            get { return lblSite.Text; }
            set { lblSite.Text = value; }
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; lblTitle.Invalidate(); }
        }
    }
}
