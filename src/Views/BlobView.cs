/*
 * Shows one image full screen in a white picture box, with a close button, inside BaseView's
 * wrapper panel. InitializeView sets the header data and the image, and any exception becomes an
 * error notification. While the on-screen keyboard is enabled, the wrapper panel is shortened to
 * sit above it. The layout is checked at construction and again on each EnabledChanged event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace daldania.Views
{
    public class BlobView : BaseView
    {
        #region Designer

        /// <summary>
        /// Distinct from BaseView's private container; it owns the InputPanel, so this Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox picPicture;
        private System.Windows.Forms.Panel panel2;
        private Microsoft.WindowsCE.Forms.InputPanel screenKeyboard;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlobView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.picPicture = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.screenKeyboard = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelWrapper.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // panelWrapper
            //
            this.panelWrapper.Controls.Add(this.panel2);
            this.panelWrapper.Controls.Add(this.panel1);
            resources.ApplyResources(this.panelWrapper, "panelWrapper");
            //
            // panel1
            //
            this.panel1.Controls.Add(this.btnClose);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            //
            // btnClose
            //
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // picPicture
            //
            this.picPicture.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.picPicture, "picPicture");
            this.picPicture.Name = "picPicture";
            //
            // panel2
            //
            this.panel2.Controls.Add(this.picPicture);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            //
            // screenKeyboard
            //
            this.screenKeyboard.EnabledChanged += new System.EventHandler(this.screenKeyboard_EnabledChanged);
            //
            // BlobView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Name = "BlobView";
            this.panelWrapper.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        public BlobView()
        {
            InitializeComponent();
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            // Runs once at startup so the layout matches the keyboard state before any
            // EnabledChanged event.
            AdjustLayout();
        }

        #region InitializeView

        /// <summary>
        /// Initialize view
        /// </summary>
        /// <param name="data"></param>
        public void InitializeView(BlobViewData data)
        {
            try
            {
                base.InitializeView(data);

                picPicture.Image = data.Image;
            }
            catch (Exception ex)
            {
                // The exception is reported only when no notification is already stored, so an
                // earlier message is kept.
                if (this.Notification == null)
                    Notify(ex.Message, Const.NOTIFY_ERROR);
            }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Adjust layout when SIP gets hidden/shown
        /// </summary>
        private void AdjustLayout()
        {
            // Height is read before the dock changes. For example, with a keyboard 80 high, a 229
            // panel becomes 149.
            int height = this.panelWrapper.Height;
            if (screenKeyboard.Enabled)
            {
                this.panelWrapper.Dock = DockStyle.Top;
                // Top docking keeps the reduced height, while Fill would stretch the panel back
                // over the keyboard.
                this.panelWrapper.Height = height - this.screenKeyboard.Bounds.Height;
            }
            else
                this.panelWrapper.Dock = DockStyle.Fill;
        }

        #endregion
        #region Handler

        private void screenKeyboard_EnabledChanged(object sender, EventArgs e)
        {
            AdjustLayout();
        }

        #region Controls events

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing the form is the only action the button performs.
            this.Close();
        }
        #endregion
        #endregion
    }
}
