using System;
using System.Collections.Generic;
using System.Windows.Forms;
using daldania.Presenters;
using daldania.Models;

namespace daldania.Views
{
    /// <summary>
    /// Process list of values view
    /// </summary>
    public partial class LovView : BaseView
    {
        /// <summary>
        /// Lov presenter
        /// </summary>
        private LovPresenter presenter;
        /// <summary>
        /// Lov model
        /// </summary>
        private LovModel model;
        /// <summary>
        /// Maintain the selected value from the list
        /// </summary>
        private string selectedValue;

        /// <summary>
        /// Gets the selected value from the list
        /// </summary>
        public string SelectedValue
        {
            get { return selectedValue; }
        }

        #region Public members

        /// <summary>
        /// Constructor
        /// </summary>
        public LovView()
        {
            InitializeComponent();
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            Width = Screen.PrimaryScreen.WorkingArea.Width;
            AdjustLayout();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public LovView(IProcessPresenter parent)
            : this()
        {
            // presenter is always null at this point, so a new model and presenter are built here.
            // The list is filled before the caller shows the form.
            if (presenter == null)
            {
                model = new LovModel(this);
                presenter = new LovPresenter(this, model, parent);
            }
            presenter.InitializeView();
        }

        /// <summary>
        /// Initialize the view
        /// </summary>
        /// <param name="viewData"></param>
        public void InitializeView(LovViewData viewData)
        {
            // Initialize the base class
            base.InitializeView(viewData);
            // Initialize the fields
            lblDataItem.Text = viewData.DataItem + ":";
            tbSearch.Text = viewData.Filter;
            // An existing filter is preselected so typing replaces it.
            if (tbSearch.Text.Length > 0) tbSearch.SelectAll();
            // Update the results
            UpdateResults(viewData.Lov);
        }

        /// <summary>
        /// Update the result set
        /// </summary>
        /// <param name="lov"></param>
        public void UpdateResults(List<SortedList<string, string>> lov)
        {
            try
            {
                // Clear listview
                lvLovResults.BeginUpdate();
                // ListView.Clear removes columns as well as items, so both columns are added again
                // on every update.
                lvLovResults.Clear();
                
                // A null result leaves the list empty and the Save item's enabled state unchanged.
                if (lov != null)
                {
                    // Add the columns
                    lvLovResults.Columns.Add("C1", lvLovResults.Width / 2 - 2, HorizontalAlignment.Left);
                    lvLovResults.Columns.Add("C2", lvLovResults.Width / 2 - 2, HorizontalAlignment.Left);

                    // Add the entries
                    for (int i = 0; i <= lov.Count - 1; i++)
                    {
                        // Add the entry
                        var item = new ListViewItem(lov[i]["value"]);
                        // Each entry needs "value" and "description" keys; "value" is the text
                        // Save returns.
                        item.SubItems.Add(lov[i]["description"]);
                        lvLovResults.Items.Add(item);
                    }

                    // Adjust column width
                    lvLovResults.Columns[0].Width = -2; // -2 indicates to auto-size the column to the width of the largest text in column
                    lvLovResults.Columns[1].Width = -2; // -2 indicates to auto-size the column to the width of the largest text in column

                    // The first row is focused and selected so Enter or Save picks it at once.
                    // Save is disabled when the search finds nothing.
                    if (lvLovResults.Items.Count > 0)
                    {
                        lvLovResults.Focus();
                        lvLovResults.Items[0].Focused = true;
                        lvLovResults.Items[0].Selected = true;
                        menuItemSave.Enabled = true;
                    }
                    else
                    {
                        menuItemSave.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
            finally
            {
                lvLovResults.EndUpdate();
            }
        }

        /// <summary>
        /// Show the form as a modal dialog box.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public new DialogResult ShowDialog(BasePresenter parent)
        {
            Notify(false);
            return base.ShowDialog();
        }

        #endregion

        #region Private members

        /// <summary>
        /// Save selection
        /// </summary>
        private void Save()
        {
            try
            {
                // The first selected row's text becomes SelectedValue. With no selection nothing
                // happens and the form stays open.
                for (int i = 0; i < lvLovResults.Items.Count; i++)
                {
                    if (lvLovResults.Items[i].Selected)
                    {
                        // Get the selected value
                        selectedValue = lvLovResults.Items[i].Text;
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        private void Search()
        {
            try
            {
                // Perform the search
                presenter.Update(tbSearch.Text);
            }
            catch (Exception ex)
            {
                if (Notification == null) Notify(ex.Message);
            }
        }

        #endregion

        #region Internal members

        /// <summary>
        /// Handle the shortcuts
        /// </summary>
        /// <param name="action"></param>
        public override void HandleShortcuts(int action)
        {
            switch (action)
            {
                case Const.ACTION_SAVE:
                    // The save shortcut is ignored while the search box or search button has
                    // focus.
                    if (!tbSearch.Focused && !btnSearch.Focused)
                    {
                        Save();
                    }
                    break;
                case Const.ACTION_UNDO:
                    // Unlike Back, this closes without setting DialogResult explicitly.
                    Close();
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
            // keyboard height so the results stay uncovered.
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
        /// Event handler for key pressed events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnKeyPressed(object sender, KeyPressEventArgs e)
        {
            // KeyPreview lets the form see Enter first. In the search box it runs the search, on
            // the search button it does nothing, and elsewhere it saves the selection.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                
                if (tbSearch.Focused)
                {
                    btnSearch_Click(sender, e);
                }
                else if (btnSearch.Focused)
                {
                    return;
                }
                else
                {
                    Save();
                }
                
            }
        }

        /// <summary>
        /// Event handler for search button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Save event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Back menu item clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemBack_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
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
