/*
 * Shows a Shortcuts tab where each read-only text box is matched to a command by its Tag and holds
 * the key code assigned to that command. Load creates the presenter and has it set up the view,
 * and InitializeView fills each box from the stored shortcuts. A key press stores the pressed
 * key's numeric code, a link clears its box, and Save gathers every box into a command-to-key list
 * for the presenter. The wrapper panel shrinks above the on-screen keyboard while the keyboard is
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using daldania.Helpers;
using daldania.Models;
using daldania.Presenters;
using System.Resources;
using Microsoft.WindowsCE.Forms;

namespace daldania.Views
{
    public partial class SettingsView : BaseView
    {
        #region Fields
        private SettingsPresenter presenter;
        #endregion

        #region Constructor
        /// <summary>
        /// Fill the components and initialize the layout
        /// </summary>
        public SettingsView()
        {
            InitializeComponent();

            // maximized form 
            this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            // Called here so the layout already allows for a keyboard that is open when the form
            // is built; later changes arrive through screenKeyboard_EnabledChanged.
            AdjustLayout();
        }
        #endregion

        #region Method Overrides
        /// <summary>
        /// Fill the components with the values
        /// </summary>
        public void InitializeView(SettingsViewData viewData)
        {
            base.InitializeView(viewData);
            InitializeShortcutsTab(viewData);
        }

        private void InitializeShortcutsTab(SettingsViewData viewData)
        {
            // With no stored shortcuts, the boxes keep the text they already have.
            if (viewData.Shortcuts != null)
            {
                foreach (Control control in tabShortcuts.Controls)
                {
                    if (control is TextBox)
                    {
                        // The Tag is the command name; for example, the box tagged "save" shows
                        // the key stored under "save".
                        control.Text = viewData.Shortcuts.Get((string)control.Tag);
                    }
                }
            }
        }

        private void Save()
        {
            SortedList<string, string> shortcuts = new SortedList<string, string>();
            try
            {
                foreach (Control control in tabShortcuts.Controls)
                {
                    if (control is TextBox)
                    {
                        string command = control.Tag.ToString();
                        string keyValue = control.Text;
                        // Add throws on a duplicate key, so each text box on the tab needs its own
                        // Tag; any exception skips both saving and closing.
                        shortcuts.Add(command, keyValue);
                    }
                }
                presenter.Save(shortcuts, Const.SETTINGS_SHORTCUTS);
                presenter.Close();
            }
            catch (Exception e)
            {
                // The error is reported only while Notification is null.
                if (Notification == null)
                {
                    // Notify the user
                    Notify(e.Message, Const.NOTIFY_ERROR);
                }
            }
        }
        /// <summary>
        /// Handle the shortcuts
        /// </summary>
        /// <param name="action">The action linked to the shortcut</param>
        public override void HandleShortcuts(int action)
        {
            // The save action saves and the undo action closes; any other value is ignored.
            switch (action)
            {
                // Save
                case Const.ACTION_SAVE: Save(); break;
                // Close
                case Const.ACTION_UNDO: presenter.Close(); break;
            }
        }

        private void AdjustLayout()
        {
            int height = panelWrapper.Height;
            // if the screenkeyboard is loaded, resize the height to fit the screen
            if (screenKeyboard.Enabled)
            {
                panelWrapper.Dock = DockStyle.Top;
                // The keyboard's height is taken off the panel's current height, so 268 with an
                // 80-pixel keyboard gives 188; docking to Top keeps that height instead of filling
                // the form.
                panelWrapper.Height = (height - screenKeyboard.Bounds.Height);
            }
            else
            {
                panelWrapper.Dock = DockStyle.Fill;
            }
        }


        #endregion

        public void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            Control control = (Control)sender;
            int key = e.KeyChar;
            // The numeric code is stored, not the character, so pressing 'a' stores "97".
            control.Text = key.ToString();
        }

        private void SettingsView_Load(object sender, EventArgs e)
        {
            if (presenter == null)
            {
                // An existing presenter is reused; otherwise one is created for this view.
                presenter = new SettingsPresenter(this);
            }
            presenter.InitializeView();
        }

        private void Clear_Click(object sender, EventArgs e)
        {
            // Clear the setting text that belongs to the clicked link
            foreach (Control control in tabShortcuts.Controls)
            {
                // The Tags are compared by reference, which works because equal string literals
                // are the same interned object, so the "lov" link finds the "lov" box.
                if (control is TextBox && (control.Tag == (((Control)sender).Tag)))
                {
                    control.Text = string.Empty;
                    // Only the first matching box is cleared.
                    break;
                }
            }
        }

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            presenter.Close();
        }

        private void menuItemSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void screenKeyboard_EnabledChanged(object sender, EventArgs e)
        {
            AdjustLayout();
        }
    }
}
