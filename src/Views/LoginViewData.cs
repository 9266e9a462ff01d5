namespace daldania.Views
{
    /// <summary>
    /// Define here all data required by the view.
    /// </summary>
    public class LoginViewData
    {
        /// <summary>
        /// Plain fields filled for the login view; Password is kept here as plain text.
        /// </summary>
        public string Header;
        public string Username;
        public string Password;
        public string Server;
    }
}
