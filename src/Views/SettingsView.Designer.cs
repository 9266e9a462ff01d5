namespace daldania.Views
{
    partial class SettingsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsView));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabShortcuts = new System.Windows.Forms.TabPage();
            this.llblCancel = new System.Windows.Forms.LinkLabel();
            this.lblCancel = new System.Windows.Forms.Label();
            this.tbCancel = new System.Windows.Forms.TextBox();
            this.llblMenu = new System.Windows.Forms.LinkLabel();
            this.lblMenu = new System.Windows.Forms.Label();
            this.tbMenu = new System.Windows.Forms.TextBox();
            this.llblLov = new System.Windows.Forms.LinkLabel();
            this.llblNext = new System.Windows.Forms.LinkLabel();
            this.llblUndo = new System.Windows.Forms.LinkLabel();
            this.llblSave = new System.Windows.Forms.LinkLabel();
            this.tbLov = new System.Windows.Forms.TextBox();
            this.lblLov = new System.Windows.Forms.Label();
            this.tbNext = new System.Windows.Forms.TextBox();
            this.lblNext = new System.Windows.Forms.Label();
            this.tbUndo = new System.Windows.Forms.TextBox();
            this.lblUndo = new System.Windows.Forms.Label();
            this.tbSave = new System.Windows.Forms.TextBox();
            this.lblSave = new System.Windows.Forms.Label();
            this.panelTabs = new System.Windows.Forms.Panel();
            this.mainMenuSettings = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.screenKeyboard = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelWrapper.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabShortcuts.SuspendLayout();
            this.panelTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWrapper
            // 
            this.panelWrapper.Controls.Add(this.panelTabs);
            resources.ApplyResources(this.panelWrapper, "panelWrapper");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabShortcuts);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabShortcuts
            // 
            resources.ApplyResources(this.tabShortcuts, "tabShortcuts");
            this.tabShortcuts.Controls.Add(this.llblCancel);
            this.tabShortcuts.Controls.Add(this.lblCancel);
            this.tabShortcuts.Controls.Add(this.tbCancel);
            this.tabShortcuts.Controls.Add(this.llblMenu);
            this.tabShortcuts.Controls.Add(this.lblMenu);
            this.tabShortcuts.Controls.Add(this.tbMenu);
            this.tabShortcuts.Controls.Add(this.llblLov);
            this.tabShortcuts.Controls.Add(this.llblNext);
            this.tabShortcuts.Controls.Add(this.llblUndo);
            this.tabShortcuts.Controls.Add(this.llblSave);
            this.tabShortcuts.Controls.Add(this.tbLov);
            this.tabShortcuts.Controls.Add(this.lblLov);
            this.tabShortcuts.Controls.Add(this.tbNext);
            this.tabShortcuts.Controls.Add(this.lblNext);
            this.tabShortcuts.Controls.Add(this.tbUndo);
            this.tabShortcuts.Controls.Add(this.lblUndo);
            this.tabShortcuts.Controls.Add(this.tbSave);
            this.tabShortcuts.Controls.Add(this.lblSave);
            this.tabShortcuts.Name = "tabShortcuts";
            // 
            // llblCancel
            // 
            resources.ApplyResources(this.llblCancel, "llblCancel");
            this.llblCancel.Name = "llblCancel";
            this.llblCancel.Tag = "cancel";
            this.llblCancel.Click += new System.EventHandler(this.Clear_Click);
            // 
            // lblCancel
            // 
            resources.ApplyResources(this.lblCancel, "lblCancel");
            this.lblCancel.Name = "lblCancel";
            // 
            // tbCancel
            // 
            resources.ApplyResources(this.tbCancel, "tbCancel");
            this.tbCancel.Name = "tbCancel";
            this.tbCancel.ReadOnly = true;
            this.tbCancel.Tag = "cancel";
            this.tbCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // llblMenu
            // 
            resources.ApplyResources(this.llblMenu, "llblMenu");
            this.llblMenu.Name = "llblMenu";
            this.llblMenu.Tag = "menu";
            this.llblMenu.Click += new System.EventHandler(this.Clear_Click);
            // 
            // lblMenu
            // 
            resources.ApplyResources(this.lblMenu, "lblMenu");
            this.lblMenu.Name = "lblMenu";
            // 
            // tbMenu
            // 
            resources.ApplyResources(this.tbMenu, "tbMenu");
            this.tbMenu.Name = "tbMenu";
            this.tbMenu.ReadOnly = true;
            this.tbMenu.Tag = "menu";
            this.tbMenu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // llblLov
            // 
            resources.ApplyResources(this.llblLov, "llblLov");
            this.llblLov.Name = "llblLov";
            this.llblLov.Tag = "lov";
            this.llblLov.Click += new System.EventHandler(this.Clear_Click);
            // 
            // llblNext
            // 
            resources.ApplyResources(this.llblNext, "llblNext");
            this.llblNext.Name = "llblNext";
            this.llblNext.Tag = "next";
            this.llblNext.Click += new System.EventHandler(this.Clear_Click);
            // 
            // llblUndo
            // 
            resources.ApplyResources(this.llblUndo, "llblUndo");
            this.llblUndo.Name = "llblUndo";
            this.llblUndo.Tag = "undo";
            this.llblUndo.Click += new System.EventHandler(this.Clear_Click);
            // 
            // llblSave
            // 
            resources.ApplyResources(this.llblSave, "llblSave");
            this.llblSave.Name = "llblSave";
            this.llblSave.Tag = "save";
            this.llblSave.Click += new System.EventHandler(this.Clear_Click);
            // 
            // tbLov
            // 
            resources.ApplyResources(this.tbLov, "tbLov");
            this.tbLov.Name = "tbLov";
            this.tbLov.ReadOnly = true;
            this.tbLov.Tag = "lov";
            this.tbLov.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // lblLov
            // 
            resources.ApplyResources(this.lblLov, "lblLov");
            this.lblLov.Name = "lblLov";
            // 
            // tbNext
            // 
            resources.ApplyResources(this.tbNext, "tbNext");
            this.tbNext.Name = "tbNext";
            this.tbNext.ReadOnly = true;
            this.tbNext.Tag = "next";
            this.tbNext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // lblNext
            // 
            resources.ApplyResources(this.lblNext, "lblNext");
            this.lblNext.Name = "lblNext";
            // 
            // tbUndo
            // 
            resources.ApplyResources(this.tbUndo, "tbUndo");
            this.tbUndo.Name = "tbUndo";
            this.tbUndo.ReadOnly = true;
            this.tbUndo.Tag = "undo";
            this.tbUndo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // lblUndo
            // 
            resources.ApplyResources(this.lblUndo, "lblUndo");
            this.lblUndo.Name = "lblUndo";
            // 
            // tbSave
            // 
            resources.ApplyResources(this.tbSave, "tbSave");
            this.tbSave.Name = "tbSave";
            this.tbSave.ReadOnly = true;
            this.tbSave.Tag = "save";
            this.tbSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // lblSave
            // 
            resources.ApplyResources(this.lblSave, "lblSave");
            this.lblSave.Name = "lblSave";
            // 
            // panelTabs
            // 
            this.panelTabs.Controls.Add(this.tabControl);
            resources.ApplyResources(this.panelTabs, "panelTabs");
            this.panelTabs.Name = "panelTabs";
            // 
            // mainMenuSettings
            // 
            this.mainMenuSettings.MenuItems.Add(this.menuItemBack);
            this.mainMenuSettings.MenuItems.Add(this.menuItemSave);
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
            // SettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Menu = this.mainMenuSettings;
            this.Name = "SettingsView";
            this.Load += new System.EventHandler(this.SettingsView_Load);
            this.panelWrapper.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabShortcuts.ResumeLayout(false);
            this.panelTabs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabShortcuts;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.TextBox tbLov;
        private System.Windows.Forms.Label lblLov;
        private System.Windows.Forms.TextBox tbNext;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.TextBox tbUndo;
        private System.Windows.Forms.Label lblUndo;
        private System.Windows.Forms.LinkLabel llblSave;
        private System.Windows.Forms.LinkLabel llblLov;
        private System.Windows.Forms.LinkLabel llblNext;
        private System.Windows.Forms.LinkLabel llblUndo;
        private System.Windows.Forms.LinkLabel llblMenu;
        private System.Windows.Forms.Label lblMenu;
        private System.Windows.Forms.TextBox tbMenu;
        private System.Windows.Forms.LinkLabel llblCancel;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.TextBox tbCancel;
        private System.Windows.Forms.TextBox tbSave;
        private System.Windows.Forms.Panel panelTabs;
        private System.Windows.Forms.MainMenu mainMenuSettings;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.MenuItem menuItemSave;
        private Microsoft.WindowsCE.Forms.InputPanel screenKeyboard;
    }
}
