/*
 * Carries to the list-of-values view the current item, its filter text and the rows found.
 */
using System.Collections.Generic;
using daldania.Presenters;
using daldania.Helpers;

namespace daldania.Views
{
    public class LovViewData : BaseViewData
    {
        public string DataItem;
        public string Filter;
        public List<SortedList<string, string>> Lov;
    }
}
