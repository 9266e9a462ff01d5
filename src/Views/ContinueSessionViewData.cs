using System.Collections;
using System.Collections.Generic;

namespace daldania.Views
{
    /// <summary>
    /// Define here all data required by the view.
    /// </summary>
    public class ContinueSessionViewData : BaseViewData
    {
        /// <summary>
        /// Each entry needs the keys createdDate, status, sessionId and menuLabel; a null list
        /// renders as empty.
        /// </summary>
        public List<SortedList<string, string>> ParkedSessions;
    }
}
