/*
 * Shows the site's menu tree and routes the user to processes, settings, parked sessions or login.
 * GetMenu asks the model for one level of the menu, unpacks every returned entry except the last
 * into a key-value item, and keeps the last entry as menuId, which is sent back with the next
 * request. InitializeView loads the root level, and Update loads a folder or process level.
 * Switching site clears menuId and reloads from the root.
 */
using System;
using System.Collections.Generic;
using daldania.Views;
using daldania.Models;
using daldania.Helpers;
using System.Windows.Forms;
using daldania.WebService;
using Message = daldania.Helpers.Message;

namespace daldania.Presenters
{
    class MenuPresenter : BasePresenter
    {
        MenuView view;
        MenuModel model;
        SwitchSiteView switchSite;
        public string menuId;
        string error;

        public MenuPresenter(MenuView view, MenuModel model)
        {
            this.view = view;
            this.model = model;

            // Asks the model for a default site only when none is set yet.
            if (string.IsNullOrEmpty(Site))
                Site = model.DefaultSite();
        }

        public override void InitializeView()
        {
            MenuViewData viewData = new MenuViewData();
            viewData.Title = Configuration.GetStringResource("TITLE_Menu");
            viewData.BackEnabled = false;
            // GetMenu runs before MenuId is copied, so the view receives the id returned by this
            // request.
            viewData.Menu = GetMenu(0, string.Empty);
            viewData.Site = Site;
            viewData.MenuId = menuId;

            view.InitializeView(viewData);
            view.NotifyReset();

            if(ApplicationController.Argument != null)
            {
                if (ApplicationController.Argument.ContainsKey("error"))
                {
                    error = ApplicationController.Argument["error"];
                    // Keeps the text after the first colon, so "X: No access" becomes " No access"
                    // with its leading space. With no colon, IndexOf gives -1 and the whole text
                    // stays.
                    error = error.Substring(error.IndexOf(':') + 1);

                    view.Notify(error, Const.NOTIFY_ERROR);
                    // Removed after it is shown so that a later InitializeView does not repeat the
                    // error.
                    ApplicationController.Argument.Remove("error");
                }
            }
        }

        public void Update()
        {
            Update(0, string.Empty,0);
        }

        public void Update(int folderId, string processId,int grandParentId)
        {
            MenuViewData viewData = new MenuViewData();

            viewData.Site = Site;
            viewData.Menu = GetMenu(folderId, processId);
            viewData.FolderId = folderId;
            viewData.ProcessId = processId;
            viewData.GrandParentId = grandParentId;
            viewData.MenuId = menuId;
            // Without a menuId, back is offered only inside a process; with one, it is also
            // offered inside any folder. For example, with folderId 3 and an empty processId, back
            // is false when menuId is empty and true otherwise.
            viewData.BackEnabled = string.IsNullOrEmpty(menuId) ? !string.IsNullOrEmpty(processId) : (folderId > 0 || !string.IsNullOrEmpty(processId));

            view.Update(viewData);
        }

        public void StartProcess(int configId, string processId, string processName)
        {
            SortedList<string, string> argument = new SortedList<string, string>();

                argument["configId"] = configId.ToString();
                argument["processId"] = processId;
                argument["processName"] = processName;

            ApplicationController.NavigateTo("process", argument);
        }

        public void SwitchSite()
        {
            switchSite = new SwitchSiteView();

            if (switchSite.ShowDialog() == DialogResult.OK)
            {
                Site = switchSite.Site;
                // Clearing menuId makes the next request start fresh for the new site; the dialog
                // is disposed whatever the result.
                menuId = null;
                Update();
            }
            switchSite.Dispose();
        }

        public void Settings()
        {
            ApplicationController.NavigateTo("settings");
        }
        
        public void ContinueSession()
        {
            ApplicationController.NavigateTo("continuesession");
        }

        public void Logout()
        {
            ApplicationController.NavigateTo("login");
        }

        public List<SortedList<string, string>> GetMenu(int folderId, string processId)
        {
            // The model receives the menuId from the previous call; when the result is null, the
            // menu comes back empty and menuId keeps its value.
            List<string> message = model.Menu(menuId, folderId, processId, Site);
            List<SortedList<string, string>> menu = new List<SortedList<string, string>>();

            if(message != null) {

                // Stops one entry before the end because the last entry is the menu id, not an
                // item; empty entries are skipped.
                for (int i = 0; i <= message.Count - 2; i++)
                {
                    if (message[i].Length > 0)
                    {
                        Message itemMessage = new Message();
                        itemMessage.Unpack(message[i]);
                        
                        SortedList<string, string> item = new SortedList<string, string>();

                            // Missing attributes get defaults: folder 0, no sub-menu (FALSE), and
                            // empty strings for the rest.
                            item["grandParentId"] = itemMessage.FindAttribute("GRAND_PARENT_ID", "");
                            item["folderId"] = itemMessage.FindAttribute("FOLDER_ID", "0");
                            item["processId"] = itemMessage.FindAttribute("CAPTURE_PROCESS_ID", "");
                            item["configId"] = itemMessage.FindAttribute("CAPTURE_CONFIG_ID", "");
                            item["hasSubMenu"] = itemMessage.FindAttribute("HAS_SUB_MENU", "FALSE");
                            item["label"] = itemMessage.FindAttribute("MENU_LABEL", "");


                        menu.Add(item);
                    }
                }

                // Stored for the next request and for the view data built after this call.
                menuId = message[(message.Count - 1)];
            }

            return menu;
        }

    }
}
