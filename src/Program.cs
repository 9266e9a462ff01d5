/*
 * Loads application and shortcut settings, registers a navigation workflow, navigates to the login
 * view and runs the message loop on the workflow's current view.
 */
using System;
using System.Windows.Forms;
using daldania.Helpers;
namespace daldania
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            // Both settings load before any navigation, since every view's key handling reads the
            // shortcut settings.
            Configuration.LoadApplicationSettings();
            Configuration.LoadShortcutSettings();

            NavigationWorkflow workflow = new NavigationWorkflow();
            ApplicationController.Register(workflow);

            ApplicationController.NavigateTo("login");
            Application.Run(workflow.currentView);
        }
    }
}
