using System;
using System.Windows.Forms;

namespace daldania.Views
{
    public partial class MenuView : BaseView
    {
        private System.ComponentModel.IContainer components = null;
        private MenuItem menuItemBack;
        private MenuItem menuItemSwitchSite;
        private MenuItem menuItemSettings;
        private MenuItem menuItemParkedSessions;
        private MenuItem menuItemLogout;
        private MenuItem menuItemQuit;
        private MenuItem menuItemMenu;
        private MainMenu mainMenuMenu;
        private System.Windows.Forms.Panel panelMenu;
        private Microsoft.WindowsCE.Forms.InputPanel onScreenKeyboardMenu;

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
            System.Globalization.CultureInfo globalizeInfo = System.Globalization.CultureInfo.CurrentCulture;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuView));
            this.components = new System.ComponentModel.Container();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItemSwitchSite = new System.Windows.Forms.MenuItem();
            this.menuItemSettings = new System.Windows.Forms.MenuItem();
            this.menuItemParkedSessions = new System.Windows.Forms.MenuItem();
            this.menuItemLogout = new System.Windows.Forms.MenuItem();
            this.menuItemQuit = new System.Windows.Forms.MenuItem();
            this.menuItemMenu = new System.Windows.Forms.MenuItem();
            this.mainMenuMenu = new System.Windows.Forms.MainMenu();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.onScreenKeyboardMenu = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWrapper
            // 
            this.panelWrapper.Controls.Add(this.panelMenu);
            resources.ApplyResources(this.panelWrapper, "panelWrapper", globalizeInfo);
            // 
            // menuItemBack
            // 
            resources.ApplyResources(this.menuItemBack, "menuItemBack", globalizeInfo);
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // menuItemSwitchSite
            // 
            resources.ApplyResources(this.menuItemSwitchSite, "menuItemSwitchSite", globalizeInfo);
            this.menuItemSwitchSite.Click += new System.EventHandler(this.menuItemSwitchSite_Click);
            // 
            // menuItemSettings
            // 
            resources.ApplyResources(this.menuItemSettings, "menuItemSettings", globalizeInfo);
            this.menuItemSettings.Click += new System.EventHandler(this.menuItemSettings_Click);
            // 
            // menuItemParkedSessions
            // 
            resources.ApplyResources(this.menuItemParkedSessions, "menuItemParkedSessions", globalizeInfo);
            this.menuItemParkedSessions.Click += new System.EventHandler(this.menuItemParkedSessions_Click);
            // 
            // menuItemLogout
            // 
            resources.ApplyResources(this.menuItemLogout, "menuItemLogout", globalizeInfo);
            this.menuItemLogout.Click += new System.EventHandler(this.menuItemLogout_Click);
            // 
            // menuItemQuit
            // 
            resources.ApplyResources(this.menuItemQuit, "menuItemQuit", globalizeInfo);
            this.menuItemQuit.Click += new System.EventHandler(this.menuItemQuit_Click);
            // 
            // menuItemMenu
            // 
            this.menuItemMenu.MenuItems.Add(this.menuItemSwitchSite);
            this.menuItemMenu.MenuItems.Add(this.menuItemSettings);
            this.menuItemMenu.MenuItems.Add(this.menuItemParkedSessions);
            this.menuItemMenu.MenuItems.Add(this.menuItemLogout);
            this.menuItemMenu.MenuItems.Add(this.menuItemQuit);
            resources.ApplyResources(this.menuItemMenu, "menuItemMenu", globalizeInfo);
            // 
            // mainMenuMenu
            // 
            this.mainMenuMenu.MenuItems.Add(this.menuItemBack);
            this.mainMenuMenu.MenuItems.Add(this.menuItemMenu);
            // 
            // panelMenu
            // 
            resources.ApplyResources(this.panelMenu, "panelMenu", globalizeInfo);
            this.panelMenu.Name = "panelMenu";
            // 
            // MenuView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this", globalizeInfo);
            this.KeyPreview = true;
            this.Menu = this.mainMenuMenu;
            this.Name = "MenuView";
            this.Load += new System.EventHandler(this.MenuView_Load);
            this.panelWrapper.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
