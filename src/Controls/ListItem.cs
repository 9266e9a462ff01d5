/*
 * Shows a grey description line above a value line in a white row with a one-pixel grey rule at
 * the bottom, and lets callers read and set both texts. A click on the inner panel is passed on
 * through the control's own Click event, with the control as sender. LinkValue swaps the plain
 * value label for a clickable link in the same place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using daldania.Helpers;

namespace daldania.Controls
{
    public partial class ListItem : UserControl
    {
        #region Constructor
        public ListItem()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Hides UserControl.Click, so handlers attached through a ListItem reference receive only
        /// the panel clicks forwarded below.
        /// </summary>
        public new event EventHandler Click;

        public string Value
        {
            get { return lblValue.Text; }
            set { lblValue.Text = value; }
        }

        public string Description
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }
        #endregion

        public void LinkValue(string text, EventHandler clickEvent)
        {
            LinkLabel llbl = new LinkLabel();
            llbl.Text = text;
            // clickEvent must not be null, because taking clickEvent.Invoke throws immediately.
            llbl.Click += new System.EventHandler(clickEvent.Invoke);
            llbl.Location = lblValue.Location;
            llbl.Size = lblValue.Size;
            llbl.Dock = lblValue.Dock;

            panelListItem.SuspendLayout();
            // The controls are re-added in the designer's order with the link in place of
            // lblValue, so the description stays at the top and the link sits under it; afterwards
            // Value still reads and writes the detached label, not the link.
            panelListItem.Controls.Clear();
            panelListItem.Controls.Add(panelBorder);
            panelListItem.Controls.Add(llbl);
            panelListItem.Controls.Add(lblDescription);
            panelListItem.Refresh();
            panelListItem.ResumeLayout();
        }

        private void panelListItem_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }
    }
}
