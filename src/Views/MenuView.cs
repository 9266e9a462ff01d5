using System;
using System.Collections.Generic;
using System.Windows.Forms;
using daldania.Presenters;
using daldania.Properties;
using System.Drawing;
using daldania.Classes;
using daldania.Models;

namespace daldania.Views
{
    /// <summary>
    /// Menu view
    /// </summary>
    public partial class MenuView : BaseView
    {
        /// <summary>
        /// Menu presenter
        /// </summary>
        private MenuPresenter presenter;
        /// <summary>
        /// Menu data
        /// </summary>
        private List<SortedList<string, string>> menu;
        /// <summary>
        /// Current folder
        /// </summary>
        private int FolderId;
        /// <summary>
        /// Process ID
        /// </summary>
        private string ProcessId;
        /// <summary>
        /// Parent folder
        /// </summary>
        private int GrandParentId;
        /// <summary>
        /// MDM Personal menu ID
        /// </summary>
        private string MenuId;

        /// <summary>
        /// Constructor
        /// </summary>
        public MenuView()
        {
            ProcessId = string.Empty;
            MenuId = string.Empty;

            InitializeComponent();
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            Width = Screen.PrimaryScreen.WorkingArea.Width;
        }

        /// <summary>
        /// Initialize the view
        /// </summary>
        /// <param name="viewData"></param>
        public void InitializeView(MenuViewData viewData)
        {
            // Initialize base view
            base.InitializeView(viewData);
            // Initialize the fields
            menu = viewData.Menu;
            FolderId = viewData.FolderId;
            ProcessId = viewData.ProcessId;
            GrandParentId = viewData.GrandParentId;
            MenuId = viewData.MenuId;
            menuItemBack.Enabled = viewData.BackEnabled;

            RenderMenu();
            
        }

        /// <summary>
        /// Update the menu view
        /// </summary>
        /// <param name="viewData"></param>
        public void Update(MenuViewData viewData)
        {
            // Initialize base view
            Site = viewData.Site;
            // Initialize the fields
            menu = viewData.Menu;
            FolderId = viewData.FolderId;
            ProcessId = viewData.ProcessId;
            GrandParentId = viewData.GrandParentId;
            MenuId = viewData.MenuId;
            menuItemBack.Enabled = viewData.BackEnabled;

            RenderMenu();

        }

        /// <summary>
        /// Set the menu icon on the button
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="hasSubMenu"></param>
        public void SetMenuItemIcon(MarqueeButton btn, bool hasSubMenu)
        {
            if (hasSubMenu)
            {
                // Set the folder icon
                btn.ButtonIcon = Resources.Folder;
            }
            else
            {
                // Set the process icon
                btn.ButtonIcon = Resources.Configuration;
            }            

        }   

        /// <summary>
        /// Render the menu entries as buttons
        /// </summary>
        private void RenderMenu()
        {
            try
            {
                // Turn off the on screen keyboard if enabled
                onScreenKeyboardMenu.Enabled = false;
                // Layout is suspended while the buttons are rebuilt and resumed after the last one
                // is added.
                panelMenu.SuspendLayout();
                panelMenu.Controls.Clear();

                // Default row height is 45 px. For a personal menu (MenuId set) it becomes icon
                // height + 13, e.g. a 32 px icon gives 45.
                int height = 45;
                // Buttons start 3 px from the top-left and are panel width - 6 wide, leaving 3 px
                // on each side.
                Point coordinates = new Point(3, 3);

                if (menu != null)
                {
                    // Every row may overwrite GrandParentId; rows with an empty value keep the
                    // previous one, so the last non-empty row wins.
                    for (int i = 0; i <= menu.Count - 1; i++)
                    {
                        // Read the var values
                        GrandParentId = string.IsNullOrEmpty(menu[i]["grandParentId"]) ? GrandParentId : Convert.ToInt32(menu[i]["grandParentId"]);
                        // An empty folderId means 0 and an empty configId means -1. hasSubMenu
                        // must parse as a bool, otherwise the catch below stops rendering the
                        // remaining rows.
                        int folderId = string.IsNullOrEmpty(menu[i]["folderId"]) ? 0 : Convert.ToInt32(menu[i]["folderId"]);
                        string processId = menu[i]["processId"];
                        
                        string configs = menu[i]["configId"];
                        int configId = string.IsNullOrEmpty(configs) ? -1 : Convert.ToInt32(configs);
                        bool hasSubMenu = bool.Parse(menu[i]["hasSubMenu"]);
                        string label = menu[i]["label"];

                        // Create new button
                        var btn = new MarqueeButton();
                        btn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                        // Check if this is an MDM personal menu item
                        if (!string.IsNullOrEmpty(MenuId))
                        {                            
                            // Set the icon
                            SetMenuItemIcon(btn, hasSubMenu);
                            // Adjust the height
                            height = btn.ButtonIcon.Height + 13;
                        }

                        btn.Bounds = new Rectangle(coordinates.X, coordinates.Y, panelMenu.Width - 6, height);
                        btn.Height = height;
                        btn.TabStop = true;
                        btn.Text = label;
                        btn.Name = "btn";
                        
                        // Add the button
                        panelMenu.Controls.Add(btn);
                        // The next row starts one pixel below this one. With height 45, rows sit
                        // at Y = 3, 49, 95.
                        coordinates.Y += (1 + height);
                        // Set the tab index
                        panelMenu.Controls[i].TabIndex = i;

                        // Add the event handlers
                        btn.Click +=
                            (sender, e) => { OnMenuClicked(sender, e, folderId, processId, label, configId, hasSubMenu); };
                        // The handlers capture locals declared inside the loop body, so each
                        // button keeps its own row values. Enter opens the row, and Up/Down move
                        // focus between buttons, wrapping at either end.
                        btn.KeyDown +=
                            (sender, e) => {

                                if (e.KeyCode == Keys.Enter)
                                {
                                    OnMenuClicked(sender, e, folderId, processId, label, configId, hasSubMenu);
                                }
                                else if (e.KeyCode == Keys.Down)
                                {
                                    SelectNextControl((Control)sender, true, true, true, true);
                                }
                                else if (e.KeyCode == Keys.Up)
                                {
                                    SelectNextControl((Control)sender, false, true, true, true);
                                }

                            };
                    }
                }

                panelMenu.Refresh();
                panelMenu.ResumeLayout();

                // Focus
                if (panelMenu.Controls.Count > 0)
                {
                    // The first button gets focus so keypad navigation starts at the top.
                    panelMenu.Controls[0].Focus();
                }
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        #region Event handlers

        /// <summary>
        /// Form load event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuView_Load(object sender, EventArgs e)
        {
            // The presenter is created and initialised on the first Load only.
            if (presenter == null)
            {
                presenter = new MenuPresenter(this, new MenuModel(this));
                presenter.InitializeView();
            }
        }

        /// <summary>
        /// Switch site menu option was clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSwitchSite_Click(object sender, EventArgs e)
        {
            try
            {
                presenter.SwitchSite();
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        /// <summary>
        /// Menu item was clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMenuClicked(object sender, EventArgs e, int folderId, string processId, string processName, int configId, bool hasSubMenu)
        {
            ((MarqueeButton)sender).Focus();
            panelMenu.Refresh();

            try
            {
                // A row whose processId is null does nothing when clicked.
                if (processId != null)
                {
                    if (hasSubMenu)
                    {
                        // The current FolderId is passed along when entering a sub-folder.
                        presenter.Update(folderId, processId, FolderId);
                    }
                    else
                    {
                        // Rows without a sub-menu start a process with their configId, which is -1
                        // when none is set.
                        presenter.StartProcess(configId, processId, processName);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        /// <summary>
        /// Go back a level in the process menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Back reloads GrandParentId with an empty process id and 0.
                presenter.Update(GrandParentId, string.Empty, 0);
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        /// <summary>
        /// Logout menu item clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemLogout_Click(object sender, EventArgs e)
        {
            try
            {
                presenter.Logout();
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        /// <summary>
        /// Settings menu item clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSettings_Click(object sender, EventArgs e)
        {
            try
            {
                presenter.Settings();
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        /// <summary>
        /// Quit menu item clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemQuit_Click(object sender, EventArgs e)
        {
            // Quit ends the whole application, not just this view.
            Application.Exit();
        }

        /// <summary>
        /// Parked sessions option clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemParkedSessions_Click(object sender, EventArgs e)
        {
            try
            {
                presenter.ContinueSession();
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        #endregion

    }
}
