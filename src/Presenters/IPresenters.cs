/*
 * Contracts between views and presenters: filling a view, validating logins and saving their
 * settings, and the capture-process operations together with the state the process view reads
 * back.
 */
using daldania.Views;

namespace daldania.Presenters
{
    public interface IBasePresenter
    {
        void InitializeView();
    }

    public interface ILoginPresenter
    {
        void InitializeView();

        void ValidateLogin(string username, string password, string server);
        
        void Login(string username, string password, string server);
        
        void SaveSettings(string username, string password, string server);
    }

    public interface IProcessPresenter
    {
        /// <summary>
        /// action is one of the Const ACTION_ codes. The overload with value carries the captured
        /// input, which ProcessView sends as typed text or signature bytes.
        /// </summary>
        void PerformAction(int action);
        
        void PerformAction(int action, object value);

        void ShowBlob(string blobKey);
        
        void Lov(string filter);
        
        void Lov();

        void Menu();
        
        void Logout();

        void OpenCamera();

        DataItem DataItem { get; }
        
        int SessionId { get; }
        
        string ProcessName { get; }
        
        string LovFilter { get; }

        void CheckAndRemoveEmptySession();
    }
}
