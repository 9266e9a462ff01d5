namespace daldania.Controls
{
    partial class ListItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.panelListItem = new System.Windows.Forms.Panel();
            this.panelBorder = new System.Windows.Forms.Panel();
            this.panelListItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDescription.ForeColor = System.Drawing.Color.Gray;
            this.lblDescription.Location = new System.Drawing.Point(0, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(234, 16);
            this.lblDescription.Text = "label1";
            // 
            // lblValue
            // 
            this.lblValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblValue.Location = new System.Drawing.Point(0, 16);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(234, 20);
            this.lblValue.Text = "label1";
            // 
            // panelListItem
            // 
            this.panelListItem.Controls.Add(this.panelBorder);
            this.panelListItem.Controls.Add(this.lblValue);
            this.panelListItem.Controls.Add(this.lblDescription);
            this.panelListItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListItem.Location = new System.Drawing.Point(0, 0);
            this.panelListItem.Name = "panelListItem";
            this.panelListItem.Size = new System.Drawing.Size(234, 32);
            this.panelListItem.Click += new System.EventHandler(this.panelListItem_Click);
            // 
            // panelBorder
            // 
            this.panelBorder.BackColor = System.Drawing.Color.Gray;
            this.panelBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBorder.Location = new System.Drawing.Point(0, 31);
            this.panelBorder.Name = "panelBorder";
            this.panelBorder.Size = new System.Drawing.Size(234, 1);
            // 
            // ListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelListItem);
            this.Name = "ListItem";
            this.Size = new System.Drawing.Size(234, 32);
            this.panelListItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Panel panelListItem;
        private System.Windows.Forms.Panel panelBorder;
    }
}
