/*
 * Wraps the data-capture web service calls that drive a capture session: starting or resuming it,
 * fetching the current data item, saving values and photos, undoing, leaving a loop, and reading
 * items and blobs. Every call runs inside ConsumeWebService from the base model. Where a method
 * checks that call's result, a null result is turned into failure: a null Response, a session id
 * of 0, false, or unchanged ref arguments. Most item calls unpack the response's SETTINGS into a
 * Message and wrap it in a Response. Init and Load differ only in where the session id comes from.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using daldania.Helpers;
using daldania.Properties;
using daldania.Views;
using daldania.WebService;

namespace daldania.Models
{
    internal class ProcessModel : BaseModel, IProcessModel
    {
        public ProcessModel(BaseView view)
            : base(view)
        {
        }

        /// <summary>
        /// Resumes an existing session: it must be activated before its current data item is
        /// requested, and returns null when it can't be.
        /// </summary>
        public Response Load(int sessionId)
        {
            return (Response)ConsumeWebService(delegate
            {
                if (!ActivateSession(sessionId)) return null;
                DATACAPTUREMANAGEMENT_GETDATAITEM_REQUEST request = new DATACAPTUREMANAGEMENT_GETDATAITEM_REQUEST();
                request.SESSIONID = sessionId;
                // SESSIONIDSpecified must be true for the XML serializer to send SESSIONID; the
                // same pairing recurs in every request below.
                request.SESSIONIDSpecified = true;
                DATACAPTUREMANAGEMENT_GETDATAITEM_RESPONSE response = WebAccessProvider.Instance.Service.get_data_item(request);
                Message message = new Message();
                message.Unpack(response.SETTINGS);
                return new Response(message);
            });
        }

        /// <summary>
        /// Creates a new session and then fetches its data item inside one delegate; StartSession's
        /// own ConsumeWebService call runs nested within this one.
        /// </summary>
        public Response Init(int configId, string processId, string site)
        {
            return (Response)ConsumeWebService(delegate
            {
                DATACAPTUREMANAGEMENT_GETDATAITEM_REQUEST request = new DATACAPTUREMANAGEMENT_GETDATAITEM_REQUEST();
                // StartSession returns 0 when the session could not be created, and its error stays.
                request.SESSIONID = StartSession(configId, processId, site);
                if (request.SESSIONID == 0) return null;
                request.SESSIONIDSpecified = true;
                DATACAPTUREMANAGEMENT_GETDATAITEM_RESPONSE response = WebAccessProvider.Instance.Service.get_data_item(request);
                Message message = new Message();
                message.Unpack(response.SETTINGS);
                return new Response(message);
            });
        }

        /// <summary>
        /// Returns the new session id, or 0 when ConsumeWebService returns null, which Init takes
        /// as failure.
        /// </summary>
        public int StartSession(int configId, string processId, string site)
        {
            object obj = ConsumeWebService(delegate
            {
                DATACAPTUREMANAGEMENT_GETNEWSESSION_REQUEST request = new DATACAPTUREMANAGEMENT_GETNEWSESSION_REQUEST();
                request.PROCESSID = processId;
                request.CONFIGID = configId;
                request.CONFIGIDSpecified = true;
                request.CONTRACT = site;
                return WebAccessProvider.Instance.Service.get_new_session(request);
            });
            if (obj != null)
            {
                return (int)((DATACAPTUREMANAGEMENT_GETNEWSESSION_RESPONSE)obj).SESSIONID.Value;
            }
            return 0;
        }

        /// <summary>
        /// Saves a value with no binary object attached.
        /// </summary>
        public Response Save(int sessionId, string value, string objId, string objVersion)
        {
            return Save(sessionId, value, objId, objVersion, null);
        }

        public Response Save(int sessionId, string value, string objId, string objVersion, byte[] binaryObject)
        {
            return (Response)ConsumeWebService(delegate
            {
                DATACAPTUREMANAGEMENT_SAVE_REQUEST request = new DATACAPTUREMANAGEMENT_SAVE_REQUEST();
                request.DATAITEMVALUE = value;
                request.SESSIONID = sessionId;
                request.SESSIONIDSpecified = true;
                request.OBJID = objId;
                request.OBJVERSION = objVersion;
                request.BINARYOBJECT = binaryObject;
                DATACAPTUREMANAGEMENT_SAVE_RESPONSE response = WebAccessProvider.Instance.Service.save(request);
                Message message = new Message();
                message.Unpack(response.SETTINGS);
                return new Response(message);
            });
        }

        public Response Exit_Loop(int sessionId)
        {
            return (Response)ConsumeWebService(delegate
            {
                DATACAPTUREMANAGEMENT_EXIT_LOOP_REQUEST request = new DATACAPTUREMANAGEMENT_EXIT_LOOP_REQUEST();
                request.SESSIONID = sessionId;
                request.SESSIONIDSpecified = true;
                DATACAPTUREMANAGEMENT_EXIT_LOOP_RESPONSE response = WebAccessProvider.Instance.Service.exit___loop(request);
                Message message = new Message();
                message.Unpack(response.SETTINGS);
                return new Response(message);
            });
        }

        public Response Undo(int sessionId)
        {
            return (Response)ConsumeWebService(delegate
            {
                DATACAPTUREMANAGEMENT_UNDO_REQUEST request = new DATACAPTUREMANAGEMENT_UNDO_REQUEST();
                request.SESSIONID = sessionId;
                request.SESSIONIDSpecified = true;
                DATACAPTUREMANAGEMENT_UNDO_RESPONSE response = WebAccessProvider.Instance.Service.undo(request);
                Message message = new Message();
                message.Unpack(response.SETTINGS);
                return new Response(message);
            });
        }

        /// <summary>
        /// Returns the response untyped; UpdateProcessDetails casts it and checks it for null.
        /// </summary>
        public object GetProcessDetails(int sessionId)
        {
            return ConsumeWebService(delegate
            {
                DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_REQUEST request = new DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_REQUEST();
                request.SESSIONID = sessionId;
                request.SESSIONIDSpecified = true;
                return WebAccessProvider.Instance.Service.get_process_details(request);
            });
        }

        /// <summary>
        /// Builds one sorted key/value row per data item of the session; a null or empty item list
        /// gives an empty list, not null.
        /// </summary>
        public List<SortedList<string, string>> Grid(int sessionId)
        {
            return (List<SortedList<string, string>>)ConsumeWebService(delegate
            {
                List<SortedList<string, string>> list = new List<SortedList<string, string>>();
                SESSION_ITEM sessionItem = new SESSION_ITEM();
                string text = "";
                sessionItem.SESSION_ID = sessionId;
                sessionItem.SESSION_IDSpecified = true;
                DATA_ITEM_LIST dataItemList = WebAccessProvider.Instance.Service.get_data_items(sessionItem);
                if (dataItemList != null && dataItemList.DATA_ITEM != null && dataItemList.DATA_ITEM.Length > 0)
                {
                    SortedList<string, string> item;
                    foreach (DATA_ITEM_LISTDATA_ITEM dataItem in dataItemList.DATA_ITEM)
                    {
                        item = new SortedList<string, string>
                        {
                            { "dataItemDescription", dataItem.DATA_ITEM_DESCRIPTION },
                            { "dataItemType", dataItem.DATA_TYPE },
                            {
                                "dataItemLineNo",
                                Convert.ToString(dataItem.LINE_NO)
                            },
                            {
                                "dataItemSessionId",
                                Convert.ToString(dataItem.CAPTURE_SESSION_ID)
                            }
                        };
                        // The dot is swapped for the current culture's decimal separator before
                        // parsing, so under a comma culture "3.5" becomes "3,5", parses to 3.5 and
                        // is stored back as "3,5".
                        if (dataItem.DATA_TYPE == "NUMBER" && !string.IsNullOrEmpty(dataItem.DATA_ITEM_VALUE))
                        {
                            try
                            {
                                text = dataItem.DATA_ITEM_VALUE;
                                text = text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                decimal num = Convert.ToDecimal(text);
                                item.Add("dataItemValue", num.ToString());
                            }
                            catch (FormatException)
                            {
                                // A value that still won't parse shows a message box and is kept
                                // as the raw string.
                                System.Windows.Forms.MessageBox.Show("ProcessModel.Grid Error");
                                item.Add("dataItemValue", dataItem.DATA_ITEM_VALUE);
                            }
                        }
                        else
                        {
                            item.Add("dataItemValue", dataItem.DATA_ITEM_VALUE);
                        }
                        list.Add(item);
                    }
                }
                return list;
            });
        }

        /// <summary>
        /// The ids arrive as strings and go through Convert.ToInt32, which throws FormatException
        /// on non-numeric text; a null service result gives null.
        /// </summary>
        public byte[] GetBlob(string sessionId, string lineNo, string blobId)
        {
            return (byte[])ConsumeWebService(delegate
            {
                BLOB_ITEM blobItem = new BLOB_ITEM();
                blobItem.CAPTURE_SESSION_ID = Convert.ToInt32(sessionId);
                blobItem.CAPTURE_SESSION_IDSpecified = true;
                blobItem.CAPTURE_SESSION_LINE_NO = Convert.ToInt32(lineNo);
                blobItem.CAPTURE_SESSION_LINE_NOSpecified = true;
                blobItem.BLOB_ID = Convert.ToInt32(blobId);
                blobItem.BLOB_IDSpecified = true;
                BLOB_ITEM1 result = WebAccessProvider.Instance.Service.get_blob_item(blobItem);
                return (result != null) ? result.BLOB : null;
            });
        }

        /// <summary>
        /// Asks the service to drop the session if it holds no data; the service's reply is
        /// discarded.
        /// </summary>
        public void CheckAndRemoveEmptySession(int sessionId)
        {
            ConsumeWebService(delegate
            {
                DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_REQUEST request = new DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_REQUEST();
                request.SESSIONID = sessionId;
                request.SESSIONIDSpecified = true;
                return WebAccessProvider.Instance.Service.check_and_remove_empty_session(request);
            });
        }

        /// <summary>
        /// True only when the activation call returns a non-null result.
        /// </summary>
        private bool ActivateSession(int sessionId)
        {
            return ConsumeWebService(delegate
            {
                DATACAPTUREMANAGEMENT_ACTIVATESESSION_REQUEST request = new DATACAPTUREMANAGEMENT_ACTIVATESESSION_REQUEST();
                request.SESSIONID = sessionId;
                request.SESSIONIDSpecified = true;
                return WebAccessProvider.Instance.Service.activate_session(request);
            }) != null;
        }

        /// <summary>
        /// Stores the bytes as a PHOTO blob against one session line; on success the view shows a
        /// photo-saved notice and true is returned.
        /// </summary>
        public bool SaveBlob(int sessionId, int sessionLineNo, byte[] blob)
        {
            object obj = ConsumeWebService(delegate
            {
                DATACAPTUREMANAGEMENT_SAVEBLOB_REQUEST request = new DATACAPTUREMANAGEMENT_SAVEBLOB_REQUEST();
                request.SESSIONID = sessionId;
                request.SESSIONIDSpecified = true;
                request.SESSIONLINENO = sessionLineNo;
                request.SESSIONLINENOSpecified = true;
                request.CONTENTTYPEDB = "PHOTO";
                request.BLOB = blob;
                return WebAccessProvider.Instance.Service.save_blob(request);
            });
            if (obj != null)
            {
                view.Notify(Resources.TEXT_PhotoSaved, Const.NOTIFY_SUCCESS);
                return true;
            }
            return false;
        }

        /// <summary>
        /// On a null response the ref arguments keep the values the caller passed in.
        /// </summary>
        public void UpdateProcessDetails(int sessionId, ref int configId, ref string processId, ref string processName)
        {
            DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_RESPONSE response = (DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_RESPONSE)GetProcessDetails(sessionId);
            if (response != null)
            {
                configId = Convert.ToInt32(response.CONFIGID);
                processId = response.PROCESSID;
                processName = response.PROCESSNAME;
            }
        }
    }
}
