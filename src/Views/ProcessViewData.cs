/*
 * Holds the state the process presenter hands over to redraw the capture screen, and the current
 * item's label, value, type and casing.
 */
using System;
using ControlLibrary;
using daldania.Presenters;
using daldania.Helpers;
using daldania.Statuses;

namespace daldania.Views
{
    public class ProcessViewData : BaseViewData
    {
        public string ProcessName;

        public bool SessionCompleted = false;

        public int SessionId;

        public DataItem DataItem;

        public bool BackEnabled;

        public bool NextEnabled;

        public bool CameraEnabled;

        /// <summary>
        /// A string flag compared with DB_TRUE, unlike the bool flags above.
        /// </summary>
        public string LovEnabled;

        public string OnScreenKeyboardEnabled;
    }

    public class DataItem
    {
        public string Key;
        public string Value;
        public string Type;
        public string Casing;
    }
}
