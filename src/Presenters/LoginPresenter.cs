using System;
using daldania.Helpers;
using daldania.Models;
using daldania.Views;
using System.Collections.Generic;

namespace daldania.Presenters
{
    /// <summary>
    /// Presenter that controlls the Login view
    /// </summary>
    public class LoginPresenter : ILoginPresenter
    {
        /// <summary>
        /// Member variables for the presenter object
        /// </summary>
        private ILoginView view;
        private ILoginModel model;
        /// <summary>
        /// Server address with the handler part removed. Only ValidateLogin and SaveSettings set
        /// it. Until then it is null and GetURL returns an empty string.
        /// </summary>
        private string server;

        /// <summary>
        /// This method will open the SIP keyboard on the device it will not work in the emulator
        /// </summary>
        /// <param name="dwFlag"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("coredll.dll")]
        private static extern bool SipShowIM(int dwFlag);

        /// <summary>
        /// Class constructor that takes a view and a model instance for arguments and sets member instances
        /// </summary>
        /// <param name="view">ILogin instance</param>
        /// <param name="model">ILoginModel instance</param>
        public LoginPresenter(ILoginView view, ILoginModel model)
        {
            this.view = view;
            this.model = model;
        }

        /// <summary>
        /// Method responsible for filling form fields with values from storage
        /// </summary>
        public void InitializeView()
        {

            //stuff the needed values into the ViewData objectt
            LoginViewData viewData = new LoginViewData();
            viewData.Server = Configuration.ApplicationSettings["server"];
            viewData.Username = Configuration.ApplicationSettings["username"];

            //only try to get the password if it's not empty
            string storedPassword;
            storedPassword = Configuration.ApplicationSettings["password"];
            // Only a stored value is decrypted. When the setting is empty or missing, Password
            // keeps its default.
            if (!String.IsNullOrEmpty(storedPassword))
            {
                viewData.Password = DPAPI.Decrypt(storedPassword);
            }

            //call the views method for updating it's own controls
            view.InitializeView(viewData);
        }

        /// <summary>
        /// Method to validate login over the network
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="server"></param>
        public void ValidateLogin(string username, string password, string server)
        {
            // Keeps the stripped address so GetURL can append the handler setting to it later.
            this.server = GetApplicationServer(server);
            Login(username, password, server);
        }

        /// <summary>
        /// Method to save login information
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="server"></param>
        public void SaveSettings(string username, string password, string server)
        {
            this.server = GetApplicationServer(server);
            
            //handle storage of server setting in NVFile
            Configuration.Save(server, Const.SETTINGS_SERVER);

            //save the username and password in PIM Contacts
            SortedList<string, string> settings = new SortedList<string, string>();
            // SortedList.Add throws on a duplicate key, so each key is added only once.
            settings.Add("username", username);
            settings.Add("password", password);
            Configuration.Save(settings, Const.SETTINGS_CREDENTIALS);
        }
   
        /// <summary>
        /// Method responsible for logging in
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="server"></param>
        public void Login(string username, string password, string server)
        {
            //validate login against FND server
            bool success = this.model.Login(username, password, server, Const.LOGIN_WEB);

            //if the login was a success continue else do nothing
            if (success)
            {
                SaveSettings(username, password, server);

                //clear ViewData
                view.Clear();

                //hide the sip
                SipShowIM(0);

                //load menu view
                ApplicationController.NavigateTo("menu");
            }
        }

        /// <summary>
        /// Method to return the URL for the service
        /// </summary>
        /// <returns></returns>
        private string GetURL()
        {
            if (!String.IsNullOrEmpty(this.server))
            {
                // The handler is appended with no separator, so any slash between the two must
                // already be in the stored server.
                return (this.server + Configuration.ApplicationSettings["handler"]);
            }
            else
            {
                return (String.Empty);
            }
        }


        /// <summary>
        /// Method responsible for stripping the handler from the server setting and storing the server
        ///  - will only work with a handler provided as argument
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        private string GetApplicationServer(string server)
        {
            //create a regex to check if server contains the handler
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"(fndext|fndint)/soapgateway/?\?handler=DataCaptureManagement",
                        System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            //check if the handler name is in the settings
            if (rx.IsMatch(server))
            {
                //strip the handler from the Settings
                server = rx.Split(server)[0];
            }

            return (server);
        }

    }
}
