using System.Collections.Generic;
using System.Collections;

namespace daldania.Views
{
    /// <summary>
    /// Base view data
    /// </summary>
    public class BaseViewData
    {
        public string Site { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// Data for the SwitchSiteView
    /// </summary>
    public class SwitchSiteViewData : BaseViewData
    {
        /// <summary>
        /// Each entry maps "site" to its code and "siteDesc" to its display text.
        /// </summary>
        public List<SortedList<string, string>> Sites;
    }
}
