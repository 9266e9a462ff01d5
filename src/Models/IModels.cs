using System;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using System.Collections.Generic;

namespace daldania.Models
{
    /// <summary>
    /// Sign-in against either the web service server or the cloud domain, chosen by method.
    /// </summary>
    public interface ILoginModel
    {
        /// <summary>
        /// login validations. It invokes preliminary calls like FQ service and IFS backed service etc.
        /// Save user and server info in the configuration.
        /// </summary>
        /// <param name="username">Full username associated in the enterprise domain</param>
        /// <param name="password">Password associaetd with user name for login validation</param>
        /// <param name="url">FQ service address</param>
        /// <param name="method">Login method, currently required two way to login:WebServices(ERP) and Domain(Cloud)</param>
        bool Login(string username, string password, string url, int method);
    }

    public interface IMenuModel
    {
        /// <summary>
        /// Returns menus available for login user and PLSQL process
        /// </summary>
        /// <param name="menuId">Mobile client menu ID</param>
        /// <param name="folderId">Folder ID</param>
        /// <param name="processId">Database process id</param>
        List<string> Menu(string menuId, int folderId, string processId, string site);

        /// <summary>
        /// Gets the default site
        /// </summary>
        /// <returns>Default site</returns>
        /// <remarks>A site equals a contract</remarks>
        string DefaultSite();
    }

    /// <summary>
    /// Session operations of a data capture process; each step returns a Response for the view.
    /// </summary>
    public interface IProcessModel
    {
        /// <summary>
        /// Returns a response object containing process information
        /// </summary>
        /// <param name="configId">Process configuration id</param>
        /// <param name="processId">Process id</param>
        Response Init(int configId, string processId, string site);

        /// <summary>
        /// Returns the new session id used by every later call.
        /// </summary>
        int StartSession(int configId, string processId, string site);

        /// <summary>
        /// Returns a response object containing next process input information or and end message
        /// </summary>
        /// <param name="sessionId">Process session</param>
        /// <param name="value">User input</param>
        /// <param name="objId">User input item Lov object id</param>
        /// <param name="objVersion">Object id's version</param>
        Response Save(int sessionId, string value, string objId, string objVersion);
        /// <summary>
        /// Same as Save, but also sends binary data such as an image or signature.
        /// </summary>
        Response Save(int sessionId, string value, string objId, string objVersion, byte[] binaryObject);

        /// <summary>
        /// Ids come as text here, unlike the int session ids used elsewhere.
        /// </summary>
        byte[] GetBlob(string sessionId, string lineNo, string blobId);

        /// <summary>
        /// Returns a response object containing end of loop process exit message or a next process input information
        /// </summary>
        /// <param name="sessionId">Process session</param>
        Response Exit_Loop(int sessionId);

        /// <summary>
        /// Returns an undo response indicator
        /// </summary>
        /// <param name="sessionId">Process session</param>
        Response Undo(int sessionId);

        /// <summary>
        /// Returns process status and input information
        /// </summary>
        /// <param name="sessionId">Process session</param>
        Response Load(int sessionId);

        object GetProcessDetails(int sessionId);

        List<System.Collections.Generic.SortedList<string, string>> Grid(int sessionId);
        
        /// <summary>
        /// Stores binary data on one session line; false means it was not saved.
        /// </summary>
        bool SaveBlob(int sessionId, int sessionLineNo, byte[] blob);

        void CheckAndRemoveEmptySession(int sessionId);
        /// <summary>
        /// Writes the process details of the session into the ref arguments.
        /// </summary>
        void UpdateProcessDetails(int sessionId, ref int configId, ref string processId, ref string processName);
    }

    public interface ILovModel
    {
        /// <summary>
        /// Returns a list of lov for the current process and user's input
        /// </summary>
        /// <param name="value">Filter value</param>
        /// <param name="sessionId">Current process session</param>
        List<SortedList<string, string>> Search(string value, int sessionId);
    }

    /// <summary>
    /// Lists every site the user can switch to; a site equals a contract.
    /// </summary>
    public interface ISwitchSiteModel
    {
        /// <summary>
        /// Return all sites
        /// </summary>
        /// <returns>List of sites</returns>
        List<SortedList<string, string>> Sites();
    }


}
