/*
 * Reads one contract's uncompleted capture sessions from the web service and turns each into a row
 * of string fields for the view. ContinueSessionModel runs its query inside BaseModel's
 * ConsumeWebService wrapper. Every failure is caught inside the delegate and reported through the
 * view given to the constructor, so the caller gets back a list that may be empty. A connection
 * failure is retried once before it is reported.
 */
using System.Collections.Generic;
using daldania.WebService;
using System.Web.Services.Protocols;
using System.Net;
using System.Net.Sockets;
using System;
using daldania.Helpers;

namespace daldania.Models
{
    public interface IContinueSessionModel
    {
        /// <summary>
        /// Return sessions that can be parked i.e. started, and not canceled or completed.
        /// </summary>
        List<SortedList<string, string>> ParkedSessions(string contract);
    }

    internal class ContinueSessionModel : BaseModel, IContinueSessionModel
    {
        public ContinueSessionModel(Views.BaseView view)
            : base(view)
        {
        }

        /// <summary>
        /// Returns one SortedList per session, keyed configId, processId, sessionId, createdDate,
        /// menuLabel, contract and status. The cast is needed because ConsumeWebService does not
        /// hand back the delegate's result as this list type.
        /// </summary>
        public List<SortedList<string, string>> ParkedSessions(string contract)
        {
            return
                (List<SortedList<string, string>>)ConsumeWebService
                (
                    delegate()
                    {
                        List<SortedList<string, string>> sessions = new List<SortedList<string, string>>();
                        // done ends the loop, and retry allows one more attempt after a
                        // SocketException or WebException. So the service is called at most twice:
                        // the first failure clears retry, and the second sets done.
                        bool done = false;
                        bool retry = true;
                        while (!done)
                        {
                            try
                            {
                                WebService.UNCOMPLETED_SESSION_ITEM param = new UNCOMPLETED_SESSION_ITEM();
                                param.SESSION_CONTRACT = contract;
                                UNCOMPLETED_SESSION_ITEM_LIST lst = WebAccessProvider.Instance.Service.get_uncompleted_session_items(param);
                                // With no list, or a list with no item element, the result stays
                                // empty and the call still counts as done.
                                if (lst != null && lst.UNCOMPLETED_SESSION_ITEM != null)
                                {
                                    foreach (WebService.UNCOMPLETED_SESSION_ITEM_LISTUNCOMPLETED_SESSION_ITEM item in lst.UNCOMPLETED_SESSION_ITEM)
                                    {
                                        SortedList<string, string> row = new SortedList<string, string>();
                                        // The nullable id and date fields are turned into text
                                        // with ToString, so a missing value becomes an empty
                                        // string.
                                        row["configId"] = item.CAPTURE_CONFIG_ID.ToString();
                                        row["processId"] = item.CAPTURE_PROCESS_ID;
                                        row["sessionId"] = item.CAPTURE_SESSION_ID.ToString();
                                        row["createdDate"] = item.DATE_TIME_CREATED.ToString();
                                        row["menuLabel"] = item.MENU_LABEL;
                                        row["contract"] = item.SESSION_CONTRACT;
                                        row["status"] = item.STATUS;

                                        sessions.Add(row);
                                    }
                                }
                                done = true;
                            }
                            catch (SoapException ex)
                            {
                                // A SOAP fault is an answer from the server, not a lost
                                // connection, so it is shown once and not retried. A fault without
                                // Detail passes null to IFSSoapError.
                                view.Notify(Configuration.IFSSoapError(ex.Detail?.InnerXml), Const.NOTIFY_ERROR);
                                done = true;
                            }
                            catch (SocketException ex)
                            {
                                if (retry)
                                {
                                    done = false;
                                    retry = false;
                                }
                                else
                                {
                                    // On the second socket failure, the raw message is shown only
                                    // while the view's Notification is null.
                                    if (view.Notification == null)
                                        view.Notify(ex.Message, Const.NOTIFY_ERROR);
                                    done = true;
                                }
                            }
                            catch (WebException)
                            {
                                if (retry)
                                {
                                    done = false;
                                    retry = false;
                                }
                                else
                                {
                                    // A second web failure shows the localized ERROR_Connection
                                    // text instead of the exception message.
                                    view.Notify(Configuration.GetStringResource("ERROR_Connection"), Const.NOTIFY_ERROR);
                                    done = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any other exception ends the loop at once and shows its message.
                                view.Notify(ex.Message, Const.NOTIFY_ERROR);
                                done = true;
                            }
                        }
                        return sessions;
                    }
                );
        }

    }
}
