using daldania.Presenters;
using daldania.Helpers;

namespace daldania.Views
{
    /// <summary>
    /// Contract between the login presenter and its form.
    /// </summary>
    public interface ILoginView
    {
        /// <summary>
        /// Initializes the view.
        /// </summary>
        /// <param name="viewData"></param>
        void InitializeView(LoginViewData viewData);

        /// <summary>
        /// Notifies the view.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="type">The type.</param>
        void Notify(string message, int type);

        /// <summary>
        /// Clean the notification of the view.
        /// </summary>
        void NotifyReset();

        /// <summary>
        /// Clears the view fields. Usefull when using different models that where previously used.
        /// </summary>
        void Clear();
    }
}
