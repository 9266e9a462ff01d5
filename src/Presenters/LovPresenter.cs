/*
 * Drives a list-of-values lookup opened from a process. It seeds the search with the parent's
 * filter, runs each search through the model within the parent's session, and replaces the view's
 * results whenever the filter text changes.
 */
using System.Collections.Generic;
using daldania.Views;
using daldania.Models;

namespace daldania.Presenters
{
    class LovPresenter : BasePresenter
    {
        LovView view;
        LovModel model;
        IProcessPresenter parent;

        public LovPresenter(LovView view, LovModel model, IProcessPresenter parent)
        {
            this.view = view;
            this.model = model;

            this.parent = parent;
        }

        public override void InitializeView()
        {
            LovViewData viewData = new LovViewData();
            viewData.Site = Site;
            viewData.Title = Helpers.Configuration.GetStringResource("TITLE_Lov");
            viewData.DataItem = parent.DataItem.Key;
            viewData.Filter = parent.LovFilter;
            viewData.Lov = Search(viewData.Filter);

            view.InitializeView(viewData);
        }

        /// <summary>
        /// Each change runs a fresh search on the new text; the view gets the new results in place
        /// of the old ones, not merged with them.
        /// </summary>
        public void Update(string value)
        {
            List<SortedList<string,string>> filteredCollection;

            filteredCollection = Search(value);
            view.UpdateResults(filteredCollection);
        }

        /// <summary>
        /// Every search is scoped to the parent's SessionId, read at the time of the call.
        /// </summary>
        private List<SortedList<string, string>> Search(string value)
        {
            return model.Search(value, parent.SessionId);
        }


    }
}
