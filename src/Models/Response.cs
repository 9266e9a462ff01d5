/*
 * Builds one session step from a parsed Message by looking up each attribute by name with
 * FindAttribute, so only the first occurrence of a repeated name counts and a missing one takes
 * the default given here. The IDs default to "0" and go through Convert.ToInt32, which throws
 * FormatException on non-numeric text. The four bool flags are true only when the text equals
 * Const.DB_TRUE, so any other text, or a missing attribute, reads as false. LovEnabled and
 * OnScreenKeyboardEnabled keep the raw text.
 */
using System;
using daldania.Helpers;
using daldania.Views;

namespace daldania.Models
{
    /// <summary>
    /// One step of a session, read from the SETTINGS message of get_data_item, save, undo and
    /// exit___loop. Flags arrive as Const.DB_TRUE / DB_FALSE.
    /// </summary>
    public class Response
    {
        public int SessionId;
        /// <summary>
        /// Line of the session that the current item fills; a photo is stored on it.
        /// </summary>
        public int SessionLineNo;
        public DataItem DataItem = new DataItem();
        public bool SessionCompleted;
        public bool BackEnabled;
        public bool NextEnabled;
        public bool CameraEnabled;
        public string LovEnabled;
        public string OnScreenKeyboardEnabled;
        public string Info;
        public string Error;
        public string ObjId;
        public string ObjVersion;

        public Response(Message message)
        {
            SessionId = Convert.ToInt32(message.FindAttribute("SESSION_ID", "0"));
            SessionLineNo = Convert.ToInt32(message.FindAttribute("SESSION_LINE_NO", "0"));
            DataItem.Key = message.FindAttribute("DATA_ITEM", "");
            DataItem.Value = message.FindAttribute("DATA_ITEM_VALUE", "");
            // Without DATA_TYPE the item is treated as "STRING", a type that DataItemType does not
            // name.
            DataItem.Type = message.FindAttribute("DATA_TYPE", "STRING");
            DataItem.Casing = message.FindAttribute("CASING", "");
            SessionCompleted = message.FindAttribute("SESSION_COMPLETED", Const.DB_FALSE) == Const.DB_TRUE;
            BackEnabled = message.FindAttribute("BACK_ENABLED", Const.DB_FALSE) == Const.DB_TRUE;
            NextEnabled = message.FindAttribute("NEXT_ENABLED", Const.DB_FALSE) == Const.DB_TRUE;
            CameraEnabled = message.FindAttribute("CAMERA_ENABLED", Const.DB_FALSE) == Const.DB_TRUE;
            LovEnabled = message.FindAttribute("LOV_ENABLED", Const.DB_FALSE);
            OnScreenKeyboardEnabled = message.FindAttribute("ON_SCREEN_KEYBOARD_ENABLED", Const.DB_FALSE);
            // These default to null rather than empty, so a caller can tell a missing attribute
            // from an empty value.
            Info = message.FindAttribute("INFO", null);
            Error = message.FindAttribute("ERROR", null);
            ObjId = message.FindAttribute("OBJID", null);
            ObjVersion = message.FindAttribute("OBJVERSION", null);
        }
    }
}
