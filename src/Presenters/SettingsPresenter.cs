/*
 * Fills the settings view with its title, the current site and the shortcut settings. Each saved
 * value is passed on to Configuration, and closing returns to the menu view.
 */
using daldania.Views;
using daldania.Helpers;

namespace daldania.Presenters
{
    internal class SettingsPresenter : BasePresenter
    {
        private SettingsView view;

        public SettingsPresenter(SettingsView view)
        {
            this.view = view;
        }

        public override void InitializeView()
        {
            SettingsViewData data = new SettingsViewData();
            data.Title = Configuration.GetStringResource("TITLE_Settings");
            data.Site = base.Site;
            data.Shortcuts = Configuration.ShortcutSettings;
            view.InitializeView(data);
        }

        public void Close()
        {
            // Navigation uses the view name "menu" through ApplicationController.
            ApplicationController.NavigateTo("menu");
        }

        public void Save(object value, int type)
        {
            Configuration.Save(value, type);
        }
    }
}
