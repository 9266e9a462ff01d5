/*
 * Lists the parked sessions for the current site and resumes the chosen one by navigating to the
 * process screen with its session id.
 */
using System.Collections.Generic;
using daldania.Views;
using daldania.Models;
using daldania.Helpers;

namespace daldania.Presenters
{
    class ContinueSessionPresenter : BasePresenter
    {
        ContinueSessionModel model;
        ContinueSessionView view;

        public ContinueSessionPresenter(ContinueSessionView view, ContinueSessionModel model)
        {
            this.view = view;
            this.model = model;
        }

        public override void InitializeView()
        {
            ContinueSessionViewData viewData = new ContinueSessionViewData();

            viewData.Title = Configuration.GetStringResource("TITLE_ContinueSession");
            viewData.Site = Site;
            // The site is copied first and the model is queried for that same value, so the listed
            // sessions and the displayed site always agree.
            viewData.ParkedSessions = model.ParkedSessions(viewData.Site);

            view.InitializeView(viewData);
        }

        #region IsCalled
        
        /// <summary>
        /// selectedValue is passed on unchanged as the sessionId entry of the navigation argument.
        /// </summary>
        public void StartSession(string selectedValue)
        {
            SortedList<string, string> argument = new SortedList<string, string>();

                argument["sessionId"] = selectedValue;

            ApplicationController.NavigateTo("process", argument);

        }
        #endregion
    }
}
