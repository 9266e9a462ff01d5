/*
 * Fetches menu entries and the default site from the web service. Each request runs inside
 * ConsumeWebService, and its object result is cast back to the expected type.
 */
using System;
using System.Collections.Generic;
using daldania.Views;

namespace daldania.Models
{
    class MenuModel : BaseModel, IMenuModel
    {
        public MenuModel(BaseView view) : base(view) { }

        public List<string> Menu(
            string menuId,
            int folderId,
            string processId,
            string site)
        {
            object result = ConsumeWebService(delegate()
            {
                List<string> menu = new List<string>();

                WebService.DATACAPTUREMANAGEMENT_GETMENU_REQUEST request = new WebService.DATACAPTUREMANAGEMENT_GETMENU_REQUEST();
                request.CONTRACT = site;
                request.PROCESSID = processId;
                request.MENUID = menuId;
                request.FOLDERID = folderId;
                // FOLDERIDSpecified marks the integer FOLDERID as present so the generated request
                // includes it.
                request.FOLDERIDSpecified = true;

                WebService.DATACAPTUREMANAGEMENT_GETMENU_RESPONSE response = WebAccessProvider.Instance.Service.get_menu(request);

                String messageString = response.__RESULT;

                daldania.Helpers.Message m = new daldania.Helpers.Message();
                m.Unpack(messageString);
                // The response's result string is unpacked into a Message, and its MENU_ITEM
                // attributes are collected into the menu list.
                m.GetAttributes("MENU_ITEM", menu);

                // The returned menu id is appended last, so callers find it at the final index,
                // after every item entry.
                menu.Add(response.MENUID);

                return menu;
            });

            return (List<string>)result;
        }

        public string DefaultSite()
        {
            object result = ConsumeWebService(delegate()
            {
                WebService.DATACAPTUREMANAGEMENT_GETSITE_REQUEST request = new WebService.DATACAPTUREMANAGEMENT_GETSITE_REQUEST();

                WebService.DATACAPTUREMANAGEMENT_GETSITE_RESPONSE response = WebAccessProvider.Instance.Service.get_site(request);

                return response.__RESULT;
            });

            return (String)result;
        }

    }
}
