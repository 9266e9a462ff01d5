/*
 * Switches the app between its full-screen forms by name. The login form is built once and kept
 * for reuse, while every other view gets a new form on each request. Each call shows the target
 * form before dealing with the outgoing one: the outgoing form is closed, unless it is the login
 * form, which is only hidden so the cached instance stays usable.
 */
using System.Windows.Forms;

namespace daldania
{
    /// <summary>
    /// Navigation workflow implementation
    /// </summary>
    class NavigationWorkflow : INavigationWorkflow
    {
        /// <summary>
        /// Current form being displayed
        /// </summary>
        public Form currentView;
        /// <summary>
        /// Holds the outgoing form for the duration of a NavigateTo call.
        /// </summary>
        private Form previousView;
        private Form newView;
        /// <summary>
        /// Cached login form, created on first request and shown again on later requests.
        /// </summary>
        private Views.LoginView loginView;

        public NavigationWorkflow()
        {

        }

        #region INavigationWorkflow defaults

        /// <summary>
        /// Navigate to the requested view
        /// </summary>
        /// <param name="view"></param>
        /// <param name="argument"></param>
        public void NavigateTo(string view, object argument)
        {
            switch (view)
            {
                case "login":

                    if (loginView == null)
                    {
                        loginView = new Views.LoginView();
                    }
                    newView = loginView;
                    break;
                case "menu":
                    newView = new Views.MenuView();
                    break;
                case "process":
                    newView = new Views.ProcessView();
                    break;
                case "lov":
                    newView = new Views.LovView();
                    break;
                case "switchsite":
                    newView = new Views.SwitchSiteView();
                    break;
                case "settings":
                    newView = new Views.SettingsView();
                    break;
                case "continuesession":
                    newView = new Views.ContinueSessionView();
                    break;
            } 

            // Captured before currentView changes, so the outgoing form is handled only after the
            // new one is visible.
            previousView = currentView;         

            if (view == "login")
            {
                currentView = loginView;
                loginView.Show();
                loginView.BringToFront();
                loginView.NotifyReset();

            } else if (newView != null)
            {
                currentView = newView;
                newView.Show();
                newView.BringToFront();              
            }

            // Skips a form that is already disposed, such as one a user closed directly.
            if (previousView != null && !previousView.IsDisposed)
            {
                // Checks the form's Name rather than its reference, so a login form is hidden, not
                // disposed.
                if (previousView.Name != "LoginView")
                {
                    previousView.Close();
                    previousView = null;
                }
                else
                {
                    previousView.Hide();
                }
            }
        }

        #endregion
    }
}
