using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace daldania.Views
{
    public partial class SwitchSiteView : BaseView
    {
        private Presenters.SwitchSitePresenter presenter;
        private List<SortedList<string, string>> sites;

        #region Public members

        /// <summary>
        /// Constructor
        /// </summary>
        public SwitchSiteView()
        {
            InitializeComponent();
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            Width = Screen.PrimaryScreen.WorkingArea.Width;
            // Runs after the size is set, because AdjustLayout reads panelWrapper.Height.
            AdjustLayout();
        }

        /// <summary>
        /// Initialize the view
        /// </summary>
        /// <param name="viewData"></param>
        public void InitializeView(SwitchSiteViewData viewData)
        {
            // Initialize the base class
            base.InitializeView(viewData);
            // Initialize the fields
            sites = viewData.Sites;
            RenderSites();
        }

        /// <summary>
        /// Show the form as a modal dialog box.
        /// </summary>
        /// <returns></returns>
        public new DialogResult ShowDialog()
        {
            // Create the presenter if null
            if (presenter == null)
            {
                // The presenter is built on the first ShowDialog only; InitializeView still runs
                // on every call, so the list is refilled before each showing.
                presenter = new Presenters.SwitchSitePresenter(this, new Models.SwitchSiteModel(this));
            }
            presenter.InitializeView();
            return base.ShowDialog();
        }

        #endregion
        #region Private members

        /// <summary>
        /// Render sites into listbox
        /// </summary>
        public void RenderSites()
        {
            try
            {
                // Clear existing entries
                lbSites.Items.Clear();
                // Each entry needs both "site" and "siteDesc" keys, shown as e.g. "S01 - Main". A
                // missing key throws and the catch below stops filling, leaving the list partial.
                if (sites != null)
                {
                    // Add entries
                    for (int i = 0; i <= sites.Count - 1; i++)
                    {
                        lbSites.Items.Add(sites[i]["site"] + " - " + sites[i]["siteDesc"]);
                        // Check if current site should be selected
                        if (sites[i]["site"] == Site)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged, which writes Site
                            // back from this entry. If several entries match, the last one stays
                            // selected.
                            lbSites.SelectedIndex = i;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error is reported only while Notification is null.
                if (Notification == null) Notify(ex.Message);
            }
        }

        /// <summary>
        /// Cancel action
        /// </summary>
        private void Cancel()
        {
            // DialogResult is set before Close so ShowDialog returns it to the caller.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Save action
        /// </summary>
        private void Save()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
        #region Internal members

        /// <summary>
        /// Handle the shortcuts
        /// </summary>
        /// <param name="action"></param>
        public override void HandleShortcuts(int action)
        {
            // The save shortcut saves and the undo shortcut cancels; any other action is ignored.
            switch (action)
            {
                case Const.ACTION_SAVE:
                    Save();
                    break;
                case Const.ACTION_UNDO:
                    Cancel();
                    break;
            }
        }       

        /// <summary>
        /// Adjust the layout when displaying the screen keyboard
        /// </summary>
        private void AdjustLayout()
        {
            // Reduce height when virtual keyboard is displayed
            int height = panelWrapper.Height;

            // With the keyboard shown, the panel is docked to the top and shortened by the
            // keyboard height, e.g. 268 - 80 = 188 px, so the list stays uncovered.
            if (screenKeyboard.Enabled)
            {
                panelWrapper.Dock = DockStyle.Top;
                panelWrapper.Height = height - screenKeyboard.Bounds.Height;
            }
            else
            {
                panelWrapper.Dock = DockStyle.Fill;
            }

        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Back menu item clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemBack_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Save menu item clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Event handler for site listbox selection changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the list leaves no selection (index -1), which names no site.
                if (sites != null && lbSites.SelectedIndex >= 0)
                {
                    string value = string.Empty;
                    // TryGetValue leaves value null when the entry has no "site" key, so Site then
                    // becomes null.
                    sites[lbSites.SelectedIndex].TryGetValue("site", out value);
                    Site = value;
                }
                
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        /// <summary>
        /// Site listbox keypress event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbSites_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter saves like the Save soft key and is marked handled so the ListBox
            // does not act on it too.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                Save();
            }
        }     

        /// <summary>
        /// Event handler for screen keyboard enabled changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void screenKeyboard_EnabledChanged(object sender, EventArgs e)
        {
            AdjustLayout();
        }  

        #endregion
    }
}
