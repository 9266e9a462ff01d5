/*
 * Builds the capture screen in code: an input panel with the item label and either a text box or a
 * signature pad, above a scrolling list of the values captured so far. A Save soft key and a menu
 * sit below. The ProcessPresenter and its ProcessModel are created only when the form loads, and
 * the presenter then pushes state back through InitializeView and UpdateGrid. Save, Undo, Next and
 * LOV go through HandleShortcuts, which picks the value to send before calling PerformAction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using daldania.Controls;
using daldania.Helpers;
using daldania.Models;
using daldania.Presenters;
using Microsoft.WindowsCE.Forms;

namespace daldania.Views
{
    /// <summary>
    /// Capture screen: the current item's label and input above the values captured so far.
    /// </summary>
    public class ProcessView : BaseView
    {
        private ProcessPresenter presenter;
        private readonly Label lblDataItem = new Label();
        private readonly TextBox tbValue = new TextBox();
        private readonly Signature signature = new Signature();
        private readonly Panel panelInput = new Panel();
        private readonly Panel panelGrid = new Panel();
        private readonly InputPanel screenKeyboard = new InputPanel(new System.ComponentModel.Container());
        private readonly MenuItem menuItemSave = new MenuItem("Save");
        private readonly MenuItem menuItemUndo = new MenuItem("Undo");
        private readonly MenuItem menuItemNext = new MenuItem("Next");
        private readonly MenuItem menuItemLov = new MenuItem("List of values");
        private readonly MenuItem menuItemCamera = new MenuItem("Camera");

        public ProcessView()
        {
            Name = "ProcessView";
            KeyPreview = true;
            lblDataItem.Dock = DockStyle.Top;
            tbValue.Dock = DockStyle.Top;
            signature.Dock = DockStyle.Top;
            signature.Height = 100;
            panelInput.Dock = DockStyle.Top;
            panelInput.Height = 46;
            // Top-docked controls stack in reverse order of the collection, so the label, added
            // last, sits above the text box and the signature.
            panelInput.Controls.AddRange(new Control[] { signature, tbValue, lblDataItem });
            panelGrid.Dock = DockStyle.Fill;
            panelGrid.AutoScroll = true;
            // panelInput is added last, so it docks first at the top, and the Fill grid takes the
            // space left.
            panelWrapper.Controls.AddRange(new Control[] { panelGrid, panelInput });

            menuItemSave.Click += delegate { HandleShortcuts(Const.ACTION_SAVE); };
            menuItemUndo.Click += delegate { HandleShortcuts(Const.ACTION_UNDO); };
            menuItemNext.Click += delegate { HandleShortcuts(Const.ACTION_EXIT_LOOP); };
            menuItemLov.Click += delegate { HandleShortcuts(Const.ACTION_LOV); };
            menuItemCamera.Click += delegate { presenter.OpenCamera(); };
            MenuItem menuItemMenu = new MenuItem("Menu", new MenuItem[] {
                menuItemUndo, menuItemNext, menuItemLov, menuItemCamera,
                new MenuItem("Main menu", delegate { presenter.Menu(); }),
                new MenuItem("Logout", delegate { presenter.Logout(); }) });
            Menu = new MainMenu(new MenuItem[] { menuItemSave, menuItemMenu });
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            Width = Screen.PrimaryScreen.WorkingArea.Width;

            // The session starts once the view is shown, so that a failed start can navigate on.
            Load += delegate
            {
                presenter = new ProcessPresenter(this, new ProcessModel(this));
                // BeginInvoke queues InitializeView to run after the Load handler has returned and
                // the form is set up.
                BeginInvoke(new MethodInvoker(presenter.InitializeView));
            };
        }

        public void InitializeView(ProcessViewData viewData)
        {
            base.InitializeView(viewData);
            DataItem item = viewData.DataItem;
            // A completed session clears the label, hides both inputs and disables Save, Next, LOV
            // and Camera. Undo follows BackEnabled alone.
            bool open = !viewData.SessionCompleted;
            bool isSignature = item.Type == Const.SIGNATURE;

            lblDataItem.Text = open ? item.Key + ":" : string.Empty;
            // Only the exact strings UPPER and LOWER change the casing. Any other value, including
            // null, leaves the text as typed.
            tbValue.CharacterCasing = item.Casing == "UPPER" ? CharacterCasing.Upper : item.Casing == "LOWER" ? CharacterCasing.Lower : CharacterCasing.Normal;
            tbValue.Text = item.Value;
            tbValue.Visible = open && !isSignature;
            signature.Visible = open && isSignature;
            // The signature is cleared on every refresh, so strokes for the previous item are not
            // sent again.
            signature.Clear();
            // The height is the label plus the one visible input, for example the label height
            // plus 100 for a signature, or only the label once the session is completed.
            panelInput.Height = lblDataItem.Height + (signature.Visible ? signature.Height : tbValue.Visible ? tbValue.Height : 0);

            menuItemSave.Enabled = open;
            menuItemUndo.Enabled = viewData.BackEnabled;
            menuItemNext.Enabled = open && viewData.NextEnabled;
            // LovEnabled and OnScreenKeyboardEnabled are strings, so any value other than TRUE,
            // including null, turns them off.
            menuItemLov.Enabled = open && viewData.LovEnabled == Const.DB_TRUE;
            menuItemCamera.Enabled = open && viewData.CameraEnabled;
            screenKeyboard.Enabled = viewData.OnScreenKeyboardEnabled == Const.DB_TRUE;
            if (tbValue.Visible)
            {
                tbValue.Focus();
                tbValue.SelectAll();
            }
        }

        /// <summary>
        /// Lists the captured values, the newest on top; a stored image gets a link that shows it.
        /// </summary>
        public void UpdateGrid(List<SortedList<string, string>> rows)
        {
            panelGrid.SuspendLayout();
            // Old rows are removed first, so each call shows only the rows given, and null rows
            // leaves the grid empty.
            panelGrid.Controls.Clear();
            if (rows != null)
            {
                foreach (SortedList<string, string> row in rows)
                {
                    ListItem item = new ListItem();
                    // With Dock Top, the control added last ends up topmost, so the last row of
                    // the list is shown first.
                    item.Dock = DockStyle.Top;
                    // Each row needs dataItemDescription, dataItemValue and dataItemType, and
                    // image rows also need dataItemSessionId and dataItemLineNo. SortedList throws
                    // KeyNotFoundException for a missing key.
                    item.Description = row["dataItemDescription"];
                    item.Value = row["dataItemValue"];
                    if (row["dataItemType"] == Const.SIGNATURE || row["dataItemType"] == Const.BLOB_IMAGE)
                    {
                        // The key joins session id, line number and value with semicolons, e.g.
                        // 12;3;45. blobKey is declared inside the loop, so each link's delegate
                        // keeps its own row's key.
                        string blobKey = row["dataItemSessionId"] + ";" + row["dataItemLineNo"] + ";" + row["dataItemValue"];
                        item.LinkValue(Configuration.GetStringResource("TEXT_View"), delegate { presenter.ShowBlob(blobKey); });
                    }
                    panelGrid.Controls.Add(item);
                }
            }
            panelGrid.ResumeLayout();
        }

        /// <summary>
        /// Save sends the drawn signature or the typed text; LOV is narrowed by the typed text.
        /// </summary>
        public override void HandleShortcuts(int action)
        {
            // The value comes from whichever input is visible. When neither is, the hidden text
            // box's text is sent.
            object value = signature.Visible ? (object)signature.ToBytes() : tbValue.Text;
            // Save is dropped while its menu item is disabled, even when it does not come from the
            // menu. Other actions go through whatever their menu state.
            if (action == Const.ACTION_SAVE && !menuItemSave.Enabled) return;
            presenter.PerformAction(action, value);
        }
    }
}
