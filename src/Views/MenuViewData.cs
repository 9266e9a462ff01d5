/*
 * Holds menu screen state; each Menu entry is one sorted list of string keys and values.
 */
using System.Collections.Generic;

namespace daldania.Views
{
    public class MenuViewData:BaseViewData
    {
        public bool BackEnabled;
        /// <summary>
        /// Starts empty rather than null, unlike MenuId.
        /// </summary>
        public string ProcessId = string.Empty;
        public List<SortedList<string, string>> Menu;
        public string MenuId;
        public int FolderId;
        public int GrandParentId;

    }
}
