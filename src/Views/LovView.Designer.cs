using System;
using System.Windows.Forms;

namespace daldania.Views
{
    public partial class LovView : BaseView
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox tbSearch;
        private Button btnSearch;
        private Panel panelLov;
        private ListView lvLovResults;
        private Label lblDataItem;
        private Panel panelSearch;
        private MainMenu mainMenuLov;
        private MenuItem menuItemBack;
        private MenuItem menuItemSave;
        private Microsoft.WindowsCE.Forms.InputPanel screenKeyboard;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LovView));
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panelLov = new System.Windows.Forms.Panel();
            this.lblDataItem = new System.Windows.Forms.Label();
            this.lvLovResults = new System.Windows.Forms.ListView();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.mainMenuLov = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.screenKeyboard = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelWrapper.SuspendLayout();
            this.panelLov.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWrapper
            // 
            this.panelWrapper.Controls.Add(this.panelLov);
            this.panelWrapper.Controls.Add(this.panelSearch);
            resources.ApplyResources(this.panelWrapper, "panelWrapper");
            // 
            // tbSearch
            // 
            resources.ApplyResources(this.tbSearch, "tbSearch");
            this.tbSearch.Name = "tbSearch";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panelLov
            // 
            resources.ApplyResources(this.panelLov, "panelLov");
            this.panelLov.Controls.Add(this.lblDataItem);
            this.panelLov.Controls.Add(this.lvLovResults);
            this.panelLov.Name = "panelLov";
            // 
            // lblDataItem
            // 
            resources.ApplyResources(this.lblDataItem, "lblDataItem");
            this.lblDataItem.Name = "lblDataItem";
            // 
            // lvLovResults
            // 
            resources.ApplyResources(this.lvLovResults, "lvLovResults");
            this.lvLovResults.FullRowSelect = true;
            this.lvLovResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvLovResults.Name = "lvLovResults";
            this.lvLovResults.View = System.Windows.Forms.View.Details;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.tbSearch);
            this.panelSearch.Controls.Add(this.btnSearch);
            resources.ApplyResources(this.panelSearch, "panelSearch");
            this.panelSearch.Name = "panelSearch";
            // 
            // mainMenuLov
            // 
            this.mainMenuLov.MenuItems.Add(this.menuItemBack);
            this.mainMenuLov.MenuItems.Add(this.menuItemSave);
            // 
            // menuItemBack
            // 
            resources.ApplyResources(this.menuItemBack, "menuItemBack");
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // menuItemSave
            // 
            resources.ApplyResources(this.menuItemSave, "menuItemSave");
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // screenKeyboard
            // 
            this.screenKeyboard.EnabledChanged += new System.EventHandler(this.screenKeyboard_EnabledChanged);
            // 
            // LovView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.KeyPreview = true;
            this.Menu = this.mainMenuLov;
            this.Name = "LovView";
            this.KeyPress += new KeyPressEventHandler(this.OnKeyPressed);
            this.panelWrapper.ResumeLayout(false);
            this.panelLov.ResumeLayout(false);
            this.panelSearch.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
