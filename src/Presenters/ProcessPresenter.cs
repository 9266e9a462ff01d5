using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using daldania.Helpers;
using daldania.Models;
using daldania.Statuses;
using daldania.Views;
using Microsoft.WindowsMobile.Forms;

namespace daldania.Presenters
{
    /// <summary>
    /// Runs one capture session: starts or resumes it, sends each value and shows the next item.
    /// </summary>
    public class ProcessPresenter : BasePresenter, IProcessPresenter
    {
        private readonly ProcessView view;
        private readonly IProcessModel model;
        private Response response;
        private int sessionId;
        private string processName;
        private string lovFilter = string.Empty;

        public ProcessPresenter(ProcessView view, IProcessModel model)
        {
            this.view = view;
            this.model = model;
        }

        public DataItem DataItem { get { return response.DataItem; } }

        public int SessionId { get { return sessionId; } }

        public string ProcessName { get { return processName; } }

        public string LovFilter { get { return lovFilter; } }

        /// <summary>
        /// Starts a session from configId, processId and processName in the navigation argument,
        /// or resumes the one named by sessionId. A session that can't be had returns to the menu
        /// with the error.
        /// </summary>
        public override void InitializeView()
        {
            SortedList<string, string> argument = ApplicationController.Argument;
            Response first;
            if (argument.ContainsKey("sessionId"))
            {
                int configId = 0;
                string processId = null;
                sessionId = Convert.ToInt32(argument["sessionId"]);
                model.UpdateProcessDetails(sessionId, ref configId, ref processId, ref processName);
                first = model.Load(sessionId);
            }
            else
            {
                processName = argument["processName"];
                first = model.Init(Convert.ToInt32(argument["configId"]), argument["processId"], Site);
            }

            if (first == null)
            {
                SortedList<string, string> error = new SortedList<string, string>();
                error["error"] = view.Notification == null ? string.Empty : view.Notification.Text;
                ApplicationController.NavigateTo("menu", error);
                return;
            }
            Render(first);
        }

        public void PerformAction(int action)
        {
            PerformAction(action, null);
        }

        public void PerformAction(int action, object value)
        {
            view.NotifyReset();
            switch (action)
            {
                case Const.ACTION_SAVE: Save(value); break;
                case Const.ACTION_UNDO: Render(model.Undo(sessionId)); break;
                case Const.ACTION_EXIT_LOOP: Render(model.Exit_Loop(sessionId)); break;
                case Const.ACTION_LOV: Lov(value as string); break;
                case Const.ACTION_MENU: Menu(); break;
            }
        }

        /// <summary>
        /// A signature is sent as the binary object; a number or date is checked first and sent in
        /// the service's format (a "." decimal point, dates as Const.IFS_DATEFORMAT).
        /// </summary>
        private void Save(object value)
        {
            if (DataItem.Type == Const.SIGNATURE)
            {
                Response saved = model.Save(sessionId, string.Empty, response.ObjId, response.ObjVersion, value as byte[]);
                Render(saved);
                if (saved != null) view.Notify(Configuration.GetStringResource("TEXT_SignatureSaved"), Const.NOTIFY_SUCCESS);
                else view.Notify(Configuration.GetStringResource("TEXT_SignatureNotSaved"), Const.NOTIFY_ERROR);
                return;
            }

            string text = (string)value ?? string.Empty;
            if (DataItem.Type == DataItemType.NUMBER && text.Length > 0)
            {
                decimal number;
                if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                {
                    view.Notify(Configuration.GetStringResource("ERROR_WrongNumberFormat"), Const.NOTIFY_ERROR);
                    return;
                }
                text = number.ToString(CultureInfo.InvariantCulture);
            }
            else if (DataItem.Type == DataItemType.DATE && text.Length > 0)
            {
                DateTime date;
                if (!DateTime.TryParseExact(text, Const.IFS_DATEFORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    && !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                {
                    view.Notify(Configuration.GetStringResource("ERROR_WrongDateFormat"), Const.NOTIFY_ERROR);
                    return;
                }
                text = date.ToString(Const.IFS_DATEFORMAT, CultureInfo.InvariantCulture);
            }
            Render(model.Save(sessionId, text, response.ObjId, response.ObjVersion));
        }

        /// <summary>
        /// Shows a step of the session with the values captured so far; null, from a failed call,
        /// leaves the screen as it is.
        /// </summary>
        private void Render(Response next)
        {
            if (next == null) return;
            response = next;
            sessionId = next.SessionId;

            ProcessViewData viewData = new ProcessViewData();
            viewData.Title = processName;
            viewData.Site = Site;
            viewData.ProcessName = processName;
            viewData.SessionId = sessionId;
            viewData.DataItem = next.DataItem;
            viewData.SessionCompleted = next.SessionCompleted;
            viewData.BackEnabled = next.BackEnabled;
            viewData.NextEnabled = next.NextEnabled;
            viewData.CameraEnabled = next.CameraEnabled;
            viewData.LovEnabled = next.LovEnabled;
            viewData.OnScreenKeyboardEnabled = next.OnScreenKeyboardEnabled;
            view.InitializeView(viewData);
            view.UpdateGrid(model.Grid(sessionId));

            if (!string.IsNullOrEmpty(next.Info)) view.Notify(next.Info, Const.NOTIFY_INFO);
            if (!string.IsNullOrEmpty(next.Error)) view.Notify(next.Error, Const.NOTIFY_ERROR);
        }

        public void Lov()
        {
            Lov(lovFilter);
        }

        /// <summary>
        /// Opens the list of values for the current item, narrowed by filter; the value chosen
        /// there is saved.
        /// </summary>
        public void Lov(string filter)
        {
            lovFilter = filter ?? string.Empty;
            using (LovView lov = new LovView(this))
            {
                if (lov.ShowDialog(this) == DialogResult.OK)
                {
                    Save(lov.SelectedValue);
                }
            }
        }

        /// <summary>
        /// blobKey is "sessionId;lineNo;blobId".
        /// </summary>
        public void ShowBlob(string blobKey)
        {
            string[] key = blobKey.Split(';');
            byte[] blob = model.GetBlob(key[0], key[1], key[2]);
            if (blob == null) return;
            Image image;
            try
            {
                image = Image.FromStream(new MemoryStream(blob));
            }
            catch (ArgumentException)
            {
                view.Notify(Configuration.GetStringResource("ERROR_LoadBlob"), Const.NOTIFY_ERROR);
                return;
            }
            using (BlobView blobView = new BlobView())
            {
                BlobViewData viewData = new BlobViewData();
                viewData.Title = processName;
                viewData.Site = Site;
                viewData.Image = image;
                blobView.InitializeView(viewData);
                blobView.ShowDialog();
            }
        }

        /// <summary>
        /// Takes a picture and stores it on the line of the current item.
        /// </summary>
        public void OpenCamera()
        {
            view.NotifyReset();
            using (CameraCaptureDialog camera = new CameraCaptureDialog())
            {
                if (camera.ShowDialog() != DialogResult.OK) return;
                byte[] photo;
                try
                {
                    photo = File.ReadAllBytes(camera.FileName);
                }
                catch (OutOfMemoryException)
                {
                    view.Notify(Configuration.GetStringResource("ERROR_PhotoOutOfMemory"), Const.NOTIFY_ERROR);
                    return;
                }
                if (model.SaveBlob(sessionId, response.SessionLineNo, photo))
                {
                    Render(model.Load(sessionId));
                }
                else if (view.Notification == null)
                {
                    view.Notify(Configuration.GetStringResource("ERROR_SaveBlob"), Const.NOTIFY_ERROR);
                }
            }
        }

        public void Menu()
        {
            CheckAndRemoveEmptySession();
            ApplicationController.NavigateTo("menu");
        }

        public void Logout()
        {
            CheckAndRemoveEmptySession();
            ApplicationController.NavigateTo("login");
        }

        public void CheckAndRemoveEmptySession()
        {
            if (sessionId != 0) model.CheckAndRemoveEmptySession(sessionId);
        }
    }
}
