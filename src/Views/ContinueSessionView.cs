/*
 * Lists parked sessions in a two-column ListView. Each session appears as a gray header row
 * (created date and status) followed by a row tagged with its session id. On load, a
 * ContinueSessionPresenter is created if there is none and asked to initialize the view.
 * InitializeView takes the parked sessions from the view data and renders them. ValidateIndex
 * keeps the selection on the odd-indexed session rows, and Start hands the selected row's tag to
 * the presenter. Back and the undo shortcut go to the menu view. The content panel shrinks while
 * the on-screen keyboard is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using daldania.Models;
using daldania.Presenters;

namespace daldania.Views
{
    public class ContinueSessionView : BaseView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenuParkedSessions;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.MenuItem menuItemStart;
        private System.Windows.Forms.ListView lvParkedSessions;
        private Microsoft.WindowsCE.Forms.InputPanel screenKeyboard;

        /// <summary>
        /// Index of the list row treated as selected. RenderParkedSessions sets it to 1,
        /// ValidateIndex moves it, and menuItemStart_Click reads the session id from that row's
        /// Tag.
        /// </summary>
        private int currentSelected;

        private ContinueSessionPresenter presenter;
        private List<SortedList<string, string>> parkedSessions;
        private string selectedValue;

        #region Clean code

        public string SelectedValue
        {
            get { return selectedValue; }
            // Setting any value enables the Start menu item, even when the value is null.
            set
            {
                menuItemStart.Enabled = true;
                selectedValue = value;
            }
        }

        public ContinueSessionView()
        {
            InitializeComponent();

            // The form is sized to the screen's working area before AdjustLayout reads the panel
            // height.
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;

            this.AdjustLayout();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region View implementation

        /// <summary>
        /// Initializes all required resources for the view.
        /// </summary>
        new public void InitializeView(ContinueSessionViewData viewData)
        {
            base.InitializeView(viewData);

            // The list is stored first because RenderParkedSessions reads this field rather than
            // taking a parameter.
            this.parkedSessions = viewData.ParkedSessions;

            this.RenderParkedSessions();
        }

        #endregion

        /// <summary>
        /// Renders the list of parked sessions.
        /// </summary>
        public void RenderParkedSessions()
        {
            this.lvParkedSessions.BeginUpdate();
            // Clear removes the columns as well as the items, so both columns are added again on
            // every render.
            this.lvParkedSessions.Clear();

            // Each column starts at half the list width minus two pixels; a 240-pixel list gives
            // 118 each.
            this.lvParkedSessions.Columns.Add("", this.lvParkedSessions.Width / 2 - 2, HorizontalAlignment.Left);
            this.lvParkedSessions.Columns.Add("", this.lvParkedSessions.Width / 2 - 2, HorizontalAlignment.Left);

            try
            {
                if (parkedSessions != null)
                {
                    for (int i = 0; i < parkedSessions.Count; i++)
                    {
                        // Every session needs the keys createdDate, status, sessionId and
                        // menuLabel. A missing key throws, is caught below, and leaves the rows
                        // already added in place.
                        string line1 = (parkedSessions[i]["createdDate"] + " - " + parkedSessions[i]["status"]);
                        string line2 = (parkedSessions[i]["sessionId"] + ": " + parkedSessions[i]["menuLabel"]);

                        var headerItem = new ListViewItem(line1);
                        var sessionItem = new ListViewItem(line2);

                        sessionItem.Tag = parkedSessions[i]["sessionId"];
                        headerItem.ForeColor = Color.Gray;

                        this.lvParkedSessions.Items.Add(headerItem);
                        this.lvParkedSessions.Items.Add(sessionItem);
                    }
                }

                this.lvParkedSessions.Columns[0].Width = -2;
                this.lvParkedSessions.Columns[1].Width = -2;

                if (this.lvParkedSessions.Items.Count > 0)
                {
                    // Index 1 is the first session row, because index 0 is its gray header.
                    this.currentSelected = 1;

                    this.lvParkedSessions.Items[currentSelected].Focused = true;
                    this.lvParkedSessions.Items[currentSelected].Selected = true;
                    this.menuItemStart.Enabled = true;
                }
                else
                {
                    this.menuItemStart.Enabled = false;
                }
            }
            catch (Exception e)
            {
                // The error goes through Notify only while Notification is null; otherwise the
                // exception is dropped.
                if (this.Notification == null)
                {
                    this.Notify(e.Message, Const.NOTIFY_ERROR);
                }
            }
            finally
            {
                // EndUpdate sits in the finally block so the list resumes drawing even after an
                // error.
                this.lvParkedSessions.EndUpdate();
            }
        }

        /// <summary>
        /// Cancels the user request and navigates to the previous succeeding view.
        /// </summary>
        private void Cancel()
        {
            // This navigates without an argument, so ApplicationController reuses whatever
            // argument list was last stored.
            ApplicationController.NavigateTo("menu");
        }

        /// <summary>
        /// Starts the selected session.
        /// </summary>
        private void StartSession()
        {
            try
            {
                // Null means no session was chosen, and then no request is made.
                if (this.selectedValue != null)
                {
                    this.presenter.StartSession(selectedValue);
                }
            }
            catch (Exception e)
            {
                if (this.Notification == null)
                {
                    this.Notify(e.Message, Const.NOTIFY_ERROR);
                }
            }
        }

        /// <summary>
        /// Validates the index of session.
        /// </summary>
        private void ValidateIndex()
        {
            try
            {
                if (this.lvParkedSessions == null)
                {
                    return;
                }

                for (int i = 0; i < this.lvParkedSessions.Items.Count; i++)
                {
                    ListViewItem itemSelected = this.lvParkedSessions.Items[i];

                    // Only the selected item changes anything, and the selection is moved onto an
                    // odd (session) row. Header 0 moves to 1. Moving down onto an even header goes
                    // to the row below it, and moving up onto one goes to the row above. Odd rows
                    // and the unchanged index are kept. For example, with the current index at 3,
                    // picking 4 gives 5 and picking 2 gives 1.
                    if (itemSelected.Selected)
                    {
                        if (itemSelected.Index == 0)
                        {
                            this.currentSelected = itemSelected.Index + 1;
                        }
                        else if (itemSelected.Index > this.currentSelected)
                        {
                            if ((itemSelected.Index % 2) == 0)
                            {
                                this.currentSelected = itemSelected.Index + 1;
                            }
                            else
                            {
                                this.currentSelected = itemSelected.Index;
                            }
                        }
                        else if (itemSelected.Index < this.currentSelected)
                        {
                            if ((itemSelected.Index % 2) == 0)
                            {
                                this.currentSelected = itemSelected.Index - 1;
                            }
                            else
                            {
                                this.currentSelected = itemSelected.Index;
                            }
                        }

                        // The handler is detached while the selection is set, so setting Selected
                        // does not re-enter ValidateIndex. It is attached again afterwards.
                        this.lvParkedSessions.SelectedIndexChanged -= new System.EventHandler(this.lvParkedSessions_SelectedIndexChanged);
                        this.lvParkedSessions.Items[currentSelected].Focused = true;
                        this.lvParkedSessions.Items[currentSelected].Selected = true;
                        this.lvParkedSessions.SelectedIndexChanged += new System.EventHandler(this.lvParkedSessions_SelectedIndexChanged);
                    }
                }
            }
            catch (Exception e)
            {
                if (this.Notification == null)
                {
                    this.Notify("ContinueSessionView.ValidateIndex; " + e.Message, Const.NOTIFY_ERROR);
                }
            }
        }

        /// <summary>
        /// Handles hotkey presses on the view.
        /// </summary>
        /// <param name="action"></param>
        public override void HandleShortcuts(int action)
        {
            // Only the undo action is handled; other action codes are ignored.
            switch (action)
            {
                // The undo shortcut acts like the Back menu item.
                case Const.ACTION_UNDO:
                    this.Cancel();
                    break;
            }
        }

        /// <summary>
        /// Adjusts the layout to the state of the screen keyboard.
        /// </summary>
        private void AdjustLayout()
        {
            // The height is read before the dock style changes, and the keyboard's height is
            // subtracted from it. For example, a 268-pixel panel with an 80-pixel keyboard becomes
            // 188 pixels, docked at the top.
            int height = this.panelWrapper.Height;

            if (this.screenKeyboard.Enabled)
            {
                this.panelWrapper.Dock = DockStyle.Top;
                this.panelWrapper.Height = height - this.screenKeyboard.Bounds.Height;
            }
            else
            {
                // Fill lets the panel take back the whole client area once the keyboard is hidden.
                this.panelWrapper.Dock = DockStyle.Fill;
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContinueSessionView));
            this.mainMenuParkedSessions = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItemStart = new System.Windows.Forms.MenuItem();
            this.lvParkedSessions = new System.Windows.Forms.ListView();
            this.screenKeyboard = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWrapper
            // 
            this.panelWrapper.Controls.Add(this.lvParkedSessions);
            resources.ApplyResources(this.panelWrapper, "panelWrapper");
            // 
            // mainMenuParkedSessions
            // 
            this.mainMenuParkedSessions.MenuItems.Add(this.menuItemBack);
            this.mainMenuParkedSessions.MenuItems.Add(this.menuItemStart);
            // 
            // menuItemBack
            // 
            resources.ApplyResources(this.menuItemBack, "menuItemBack");
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // menuItemStart
            // 
            resources.ApplyResources(this.menuItemStart, "menuItemStart");
            this.menuItemStart.Click += new System.EventHandler(this.menuItemStart_Click);
            // 
            // lvParkedSessions
            // 
            this.lvParkedSessions.Activation = System.Windows.Forms.ItemActivation.OneClick;
            resources.ApplyResources(this.lvParkedSessions, "lvParkedSessions");
            this.lvParkedSessions.FullRowSelect = true;
            this.lvParkedSessions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvParkedSessions.Name = "lvParkedSessions";
            this.lvParkedSessions.View = System.Windows.Forms.View.Details;
            this.lvParkedSessions.SelectedIndexChanged += new System.EventHandler(this.lvParkedSessions_SelectedIndexChanged);
            // 
            // screenKeyboard
            // 
            this.screenKeyboard.EnabledChanged += new System.EventHandler(this.screenKeyboard_EnabledChanged);
            // 
            // ContinueSessionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Menu = this.mainMenuParkedSessions;
            this.Name = "ContinueSessionView";
            this.Load += new System.EventHandler(this.ContinueSessionView_Load);
            this.panelWrapper.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Code-behind events

        /// <summary>
        /// Handles the view load event and initializes all required resources.
        /// </summary>
        private void ContinueSessionView_Load(object sender, EventArgs e)
        {
            // The presenter is created only once, so a repeated Load reuses it and just runs
            // InitializeView again.
            if (this.presenter == null)
            {
                this.presenter = new ContinueSessionPresenter(this, new ContinueSessionModel(this));
            }

            this.presenter.InitializeView();
        }

        #region Menu

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            this.Cancel();
        }

        private void menuItemStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lvParkedSessions == null)
                {
                    return;
                }

                // The session id comes from the Tag of the row at currentSelected. A gray header
                // row has no Tag, which leaves SelectedValue null. On an empty list the indexing
                // throws, and the catch below reports it.
                this.SelectedValue = (string)this.lvParkedSessions.Items[currentSelected].Tag;

                this.StartSession();
            }
            catch (Exception ex)
            {
                if (this.Notification == null)
                {
                    this.Notify(ex.Message, Const.NOTIFY_ERROR);
                }
            }
        }

        #endregion

        #region Controls

        private void lvParkedSessions_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ValidateIndex();
        }

        private void screenKeyboard_EnabledChanged(object sender, EventArgs e)
        {
            this.AdjustLayout();
        }

        #endregion

        #endregion
    }
}
