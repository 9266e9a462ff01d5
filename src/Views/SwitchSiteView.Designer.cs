using System;
using System.Windows.Forms;

namespace daldania.Views
{
    public partial class SwitchSiteView : BaseView
    {
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenuSwitchSite;
        private MenuItem menuItemBack;
        private MenuItem menuItemSave;
        private ListBox lbSites;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwitchSiteView));
            this.mainMenuSwitchSite = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.lbSites = new System.Windows.Forms.ListBox();
            this.screenKeyboard = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWrapper
            // 
            this.panelWrapper.Controls.Add(this.lbSites);
            resources.ApplyResources(this.panelWrapper, "panelWrapper");
            // 
            // mainMenuSwitchSite
            // 
            this.mainMenuSwitchSite.MenuItems.Add(this.menuItemBack);
            this.mainMenuSwitchSite.MenuItems.Add(this.menuItemSave);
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
            // lbSites
            // 
            resources.ApplyResources(this.lbSites, "lbSites");
            this.lbSites.Name = "lbSites";
            this.lbSites.SelectedIndexChanged += new System.EventHandler(this.lbSites_SelectedIndexChanged);
            this.lbSites.KeyPress += new KeyPressEventHandler(this.lbSites_KeyPress);
            // 
            // screenKeyboard
            // 
            this.screenKeyboard.EnabledChanged += new System.EventHandler(this.screenKeyboard_EnabledChanged);
            // 
            // SwitchSiteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Menu = this.mainMenuSwitchSite;
            this.Name = "SwitchSiteView";
            this.panelWrapper.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
