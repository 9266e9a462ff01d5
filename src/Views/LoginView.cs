using System;
using System.Drawing;
using System.Windows.Forms;
using daldania.Models;
using daldania.Presenters;

namespace daldania.Views
{
    /// <summary>
    /// Login screen: server, user name and password. Built once and reused for every later login.
    /// </summary>
    public class LoginView : BaseView, ILoginView
    {
        private LoginPresenter presenter;
        private readonly TextBox tbServer = new TextBox();
        private readonly TextBox tbUsername = new TextBox();
        private readonly TextBox tbPassword = new TextBox();

        public LoginView()
        {
            Name = "LoginView";
            Text = "daldania";
            Title = "Log in";
            KeyPreview = true;
            tbPassword.PasswordChar = '*';
            AddField("Server", tbServer, 5);
            AddField("User name", tbUsername, 55);
            AddField("Password", tbPassword, 105);

            Menu = new MainMenu();
            Menu.MenuItems.Add("Login", delegate { Login(); });
            Menu.MenuItems.Add("Exit", delegate { Application.Exit(); });
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            Width = Screen.PrimaryScreen.WorkingArea.Width;
            Load += delegate
            {
                presenter = new LoginPresenter(this, new LoginModel(this));
                presenter.InitializeView();
            };
        }

        private void AddField(string label, TextBox box, int top)
        {
            Label lbl = new Label();
            lbl.Text = label + ":";
            lbl.Bounds = new Rectangle(5, top, panelWrapper.Width - 10, 18);
            box.Bounds = new Rectangle(5, top + 18, panelWrapper.Width - 10, 22);
            lbl.Anchor = box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelWrapper.Controls.Add(lbl);
            panelWrapper.Controls.Add(box);
        }

        public void InitializeView(LoginViewData viewData)
        {
            tbServer.Text = viewData.Server;
            tbUsername.Text = viewData.Username;
            tbPassword.Text = viewData.Password;
        }

        public void Clear()
        {
            tbServer.Text = tbUsername.Text = tbPassword.Text = string.Empty;
        }

        private void Login()
        {
            NotifyReset();
            Cursor.Current = Cursors.WaitCursor;
            presenter.ValidateLogin(tbUsername.Text, tbPassword.Text, tbServer.Text);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter logs in.
        /// </summary>
        public override void HandleShortcuts(int action)
        {
            if (action == Const.ACTION_SAVE) Login();
        }
    }
}
