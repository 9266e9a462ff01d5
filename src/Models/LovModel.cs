/*
 * Runs a list-of-values search through the web service for one session and turns each returned
 * item into a sorted map with "value" and "description" keys. The request runs inside the base
 * model's ConsumeWebService wrapper, and its object result is cast back to the list type.
 */
using System.Collections.Generic;
using daldania.Views;
using daldania.WebService;

namespace daldania.Models
{
    class LovModel : BaseModel, ILovModel
    {
        #region Constructor
        public LovModel(BaseView view) : base(view) { }
        #endregion

        #region Method Overrides
        public List<SortedList<string, string>> Search(string value, int sessionId)
        {
            return (List<SortedList<string, string>>)ConsumeWebService(delegate
            {
                List<SortedList<string, string>> list = new List<SortedList<string, string>>();
                LOV_SEARCH_ITEM filter = new LOV_SEARCH_ITEM();
                filter.SESSION_ID = sessionId;
                // The Specified flag is needed for the serialized request to carry the session id.
                filter.SESSION_IDSpecified = true;
                filter.LOV_SEARCH_STATEMENT = value;
                LOV_ITEM_LIST postAction = WebAccessProvider.Instance.Service.get_lov(filter);
                // A null or empty item array yields an empty list, never null.
                if (postAction.LOV_ITEM != null && postAction.LOV_ITEM.Length > 0)
                {
                    foreach (LOV_ITEM_LISTLOV_ITEM item in postAction.LOV_ITEM)
                    {
                        SortedList<string, string> lov = new SortedList<string, string>();
                        lov["value"] = item.LOV_ITEM_VALUE;
                        lov["description"] = item.LOV_ITEM_DESCRIPTION;
                        list.Add(lov);
                    }
                }
                return list;
            });
        }
        #endregion
    }
}
