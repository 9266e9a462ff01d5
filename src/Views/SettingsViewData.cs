/*
 * Holds settings screen data, with shortcuts kept as name-value string pairs.
 */
using System.Collections.Specialized;

namespace daldania.Views
{
    public class SettingsViewData:BaseViewData
    {
        public NameValueCollection Shortcuts;
    }
}
