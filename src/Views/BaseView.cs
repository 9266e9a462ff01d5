/*
 * Provides the base form for the application's views. It stacks, from the top down, a colored
 * header, an info notification bar and an error notification bar, and derived views fill the
 * wrapper panel below them. The Site and Title setters copy their values into the header, and
 * InitializeView sets both from view data. Notify picks one of the two bars by notification type,
 * loads it, sizes it to its content and shows it, while NotifyReset clears both bars. Key presses
 * are turned into action codes through the configured shortcut settings and passed to the
 * overridable HandleShortcuts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using daldania.Controls;
using daldania.Helpers;
namespace daldania.Views
{
    public class BaseView : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Bar for every notification whose type is not Const.NOTIFY_INFO, errors included.
        /// </summary>
        private daldania.Controls.Notify ucNotify;
        /// <summary>
        /// Protected so derived views can add their content to the area below the header and both
        /// bars.
        /// </summary>
        protected System.Windows.Forms.Panel panelWrapper;
        private daldania.Controls.Header ucHeader;
        /// <summary>
        /// Bar reserved for notifications of type Const.NOTIFY_INFO.
        /// </summary>
        private daldania.Controls.Notify ucNotifyInfo;
        #region Fields
        /// <summary>
        /// selected site
        /// </summary>
        private string site;

        /// <summary>
        /// current notification
        /// </summary>
        public daldania.Controls.Notify.Notification Notification;

        /// <summary>
        /// view title
        /// </summary>
        private string title;
        #endregion
        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelWrapper = new System.Windows.Forms.Panel();
            ucNotifyInfo = new Notify();
            this.ucNotify = new daldania.Controls.Notify();
            this.ucHeader = new daldania.Controls.Header();
            this.SuspendLayout();
            //
            // panelWrapper
            //
            this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWrapper.Location = new System.Drawing.Point(0, 90);
            this.panelWrapper.Name = "panelWrapper";
            this.panelWrapper.Size = new System.Drawing.Size(240, 229);
            //
            // ucNotifyInfo
            //
            ucNotifyInfo.Dock = DockStyle.Top;
            ucNotifyInfo.Location = new System.Drawing.Point(0, 40);
            ucNotifyInfo.Name = "ucNotifyInfo";
            ucNotifyInfo.Size = new System.Drawing.Size(240, 25);
            ucNotifyInfo.TabIndex = 2;
            ucNotifyInfo.TabStop = false;
            ucNotifyInfo.Visible = false;
            //
            // ucNotify
            //
            this.ucNotify.Dock = DockStyle.Top;
            this.ucNotify.Location = new System.Drawing.Point(0, 65);
            this.ucNotify.Name = "ucNotify";
            this.ucNotify.Size = new System.Drawing.Size(240, 25);
            this.ucNotify.TabIndex = 3;
            this.ucNotify.TabStop = false;
            this.ucNotify.Visible = false;
            //
            // ucHeader
            //
            this.ucHeader.BackColor = Color.FromArgb(135, 62, 141);
            this.ucHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucHeader.Location = new System.Drawing.Point(0, 0);
            this.ucHeader.Name = "ucHeader";
            this.ucHeader.Size = new System.Drawing.Size(240, 40);
            this.ucHeader.TabIndex = 1;
            this.ucHeader.TabStop = false;
            //
            // BaseView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 319);
            this.Controls.Add(this.panelWrapper);
            this.Controls.Add(this.ucNotify);
            this.Controls.Add(this.ucNotifyInfo);
            this.Controls.Add(this.ucHeader);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BaseView_KeyPress);
            this.Name = "BaseView";
            this.Text = "BaseView";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #region Properties
        /// <summary>
        /// Site
        /// </summary>
        public string Site
        {
            get { return site; }
            set
            {
                site = value;
                // The header label is updated on each set, so it stays in step with this field.
                this.ucHeader.Site = this.site;
            }
        }

        /// <summary>
        /// Title
        /// </summary>
        protected string Title
        {
            get { return title; }
            set
            {
                title = value;
                // The header's title is updated on each set, as with Site.
                this.ucHeader.Title = this.title;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// default c-tor
        /// </summary>
        public BaseView()
        {
            InitializeComponent();
            // Overrides the designed 240x319 client size with the primary screen's working area,
            // which is why this runs after InitializeComponent.
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            SIP.ShowHideSIP(1);
        }

        #endregion

        #region InitializeView

        /// <summary>
        /// Initialize view
        /// </summary>
        /// <param name="viewData">view data</param>
        public virtual void InitializeView(BaseViewData viewData)
        {
            // Assigning through the properties rather than the fields is what forwards both values
            // to the header.
            this.Title = viewData.Title;
            this.Site = viewData.Site;
        }

        #endregion
        #region Notification

        /// <summary>
        /// Sends notification
        /// </summary>
        /// <param name="playSound">if true play sound</param>
        public void Notify(bool playSound)
        {
            // With no stored notification this overload does nothing, so a call made after
            // NotifyReset shows nothing.
            if (Notification != null)
            {
                // Rebuilds the notification from the stored text and type before it is loaded into
                // a bar.
                Notification = new Notify.Notification(Notification.Text, Notification.Type);

                // An info notification goes to the info bar. Every other type, errors included,
                // goes to the error bar.
                if (Notification.Type == Const.NOTIFY_INFO)
                {
                    ucNotifyInfo.Load(Notification, playSound);
                    // Height is set after Load so that it fits the notification just loaded.
                    ucNotifyInfo.Height = ucNotifyInfo.GetHeight();

                    if (ucNotifyInfo.Visible == false)
                        ucNotifyInfo.Show();
                }
                else
                {
                    ucNotify.Load(Notification, playSound);
                    ucNotify.Height = ucNotify.GetHeight();

                    if (ucNotify.Visible == false)
                        ucNotify.Show();
                }
            }
        }

        /// <summary>
        /// Load notification
        /// </summary>
        /// <param name="notification"></param>
        /// <param name="type"></param>
        public void Notify(string notification, int type)
        {
            // Replaces any stored notification; unlike Notify(bool), this overload always passes
            // true for the sound flag.
            Notification = new Notify.Notification(notification, type);

            if (Notification.Type == Const.NOTIFY_INFO)
            {
                ucNotifyInfo.Load(Notification, true);
                ucNotifyInfo.Height = ucNotifyInfo.GetHeight();

                if (ucNotifyInfo.Visible == false)
                    ucNotifyInfo.Show();
            }
            else
            {
                ucNotify.Load(Notification, true);
                ucNotify.Height = ucNotify.GetHeight();

                if (ucNotify.Visible == false)
                    ucNotify.Show();
            }
        }

        /// <summary>
        /// Shows an error notification.
        /// </summary>
        public void Notify(string notification)
        {
            // Defaults the type to Const.NOTIFY_ERROR.
            Notify(notification, Const.NOTIFY_ERROR);
        }

        /// <summary>
        /// Reset notification
        /// </summary>
        public void NotifyReset()
        {
            // Clearing the field makes later Notify(bool) calls do nothing until a new
            // notification is set.
            Notification = null;

            ucNotify.Reset();
            if (ucNotify.Visible == true)
                ucNotify.Hide();

            ucNotifyInfo.Reset();
            if (ucNotifyInfo.Visible == true)
                ucNotifyInfo.Hide();
        }

        #endregion

        #region HandleShortcuts

        /// <summary>
        /// Handle shortcuts - every view that uses this property has to override this method
        /// </summary>
        /// <param name="action"></param>
        public virtual void HandleShortcuts(int action) { }
        #endregion
        #region Handler

        #region Form events

        /// <summary>
        /// Maps keys to the HandleShortcuts actions save, undo, next (exit loop), lov and menu.
        /// Each setting holds a character code as a decimal string, so "27" matches key code 27. A
        /// null or empty setting turns that shortcut off. Checks run in this order, so when two
        /// settings share a code, the earlier action wins.
        /// </summary>
        private void BaseView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Settings are read on every key press, so changes to ShortcutSettings apply without
            // recreating views.
            string save = Configuration.ShortcutSettings["save"];
            string undo = Configuration.ShortcutSettings["undo"];
            string next = Configuration.ShortcutSettings["next"];
            string lov = Configuration.ShortcutSettings["lov"];
            string menu = Configuration.ShortcutSettings["menu"];

            // KeyChar widens to its character code, so Escape gives 27, and that code is compared
            // with each parsed setting.
            int key = e.KeyChar;

            // Enter (code 13) triggers save whatever the settings hold. A setting that is not
            // numeric makes Convert.ToInt32 throw a FormatException, but only when its check is
            // reached.
            if ((key == Convert.ToChar(Keys.Enter)) || (!string.IsNullOrEmpty(save) && key == Convert.ToInt32(save)))
            {
                // Marking the key handled keeps it from being processed further as ordinary input.
                e.Handled = true;
                HandleShortcuts(Const.ACTION_SAVE);
            }
            else if (!string.IsNullOrEmpty(undo) && key == Convert.ToInt32(undo))
            {
                e.Handled = true;
                HandleShortcuts(Const.ACTION_UNDO);
            }
            else if (!string.IsNullOrEmpty(next) && key == Convert.ToInt32(next))
            {
                e.Handled = true;
                HandleShortcuts(Const.ACTION_EXIT_LOOP);
            }
            else if (!string.IsNullOrEmpty(lov) && key == Convert.ToInt32(lov))
            {
                e.Handled = true;
                HandleShortcuts(Const.ACTION_LOV);
            }
            else if (!string.IsNullOrEmpty(menu) && key == Convert.ToInt32(menu))
            {
                e.Handled = true;
                HandleShortcuts(Const.ACTION_MENU);
            }
        }
        #endregion
        #endregion

    }
}
