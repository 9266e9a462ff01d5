/*
 * Abstract base for presenters: each subclass sets up its view in InitializeView, and Site passes
 * straight through to Configuration.Site rather than storing its own value.
 */
using daldania.Helpers;
using daldania.Views;
using System.Windows.Forms;

namespace daldania.Presenters
{
    public abstract class BasePresenter : IBasePresenter
    {
        #region Fields
        public daldania.Controls.Notify.Notification Notification;
        #endregion

        #region Method Overrides

        /// <summary>
        /// initialize presenter in the viewscreen
        /// </summary>
        public abstract void InitializeView();

        #endregion

        #region Properties
        protected string Site
        {
            get { return Configuration.Site; }
            set { Configuration.Site = value; }
        }
        #endregion

    }
}
