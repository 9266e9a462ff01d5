/*
 * Fills the site-switching view with its title, the current site and the model's site list when
 * the view is initialized.
 */
using daldania.Models;
using daldania.Views;

namespace daldania.Presenters
{
    internal class SwitchSitePresenter : BasePresenter
    {
        private SwitchSiteModel model;
        private SwitchSiteView view;

        public SwitchSitePresenter(SwitchSiteView view, SwitchSiteModel model)
            : base()
        {
            this.view = view;
            this.model = model;
        }

        public override void InitializeView()
        {
            SwitchSiteViewData viewData = new SwitchSiteViewData();
            viewData.Title = Helpers.Configuration.GetStringResource("TITLE_SwitchSite");
            viewData.Site = Site;
            // Blocks on the web service call, including its single retry.
            viewData.Sites = this.model.Sites();
            view.InitializeView(viewData);
        }
    }
}
