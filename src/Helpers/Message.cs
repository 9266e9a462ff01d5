using System;
using System.Collections.Generic;

namespace daldania.Helpers
{
    /// <summary>
    /// Reads the packed text that the data capture service sends in get_menu's __RESULT and in the
    /// SETTINGS of get_data_item, save, undo and exit___loop.
    ///
    /// Format: a run of attributes, each written as NAME=LENGTH:VALUE, where LENGTH is the count of
    /// characters in VALUE, in decimal. Names may repeat, and a VALUE may itself be a packed
    /// message. For example "MENU_ITEM=28:FOLDER_ID=1:3MENU_LABEL=2:ABMENU_ITEM=..." holds MENU_ITEM
    /// values that unpack to FOLDER_ID "3" and MENU_LABEL "AB".
    /// </summary>
    public class Message
    {
        private readonly List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Adds the attributes of the text; null or empty text adds none. Throws FormatException
        /// when the text does not follow the format.
        /// </summary>
        public void Unpack(string text)
        {
            int pos = 0;
            while (text != null && pos < text.Length)
            {
                int equals = text.IndexOf('=', pos);
                int colon = equals < 0 ? -1 : text.IndexOf(':', equals);
                int length;
                if (colon < 0 || !int.TryParse(text.Substring(equals + 1, colon - equals - 1), out length)
                    || length < 0 || colon + 1 + length > text.Length)
                {
                    throw new FormatException("Malformed message at position " + pos);
                }
                attributes.Add(new KeyValuePair<string, string>(text.Substring(pos, equals - pos), text.Substring(colon + 1, length)));
                pos = colon + 1 + length;
            }
        }

        /// <summary>
        /// Appends the value of every attribute called name to list, in order.
        /// </summary>
        public void GetAttributes(string name, List<string> list)
        {
            foreach (KeyValuePair<string, string> attribute in attributes)
            {
                if (attribute.Key == name) list.Add(attribute.Value);
            }
        }

        /// <summary>
        /// Returns the value of the first attribute called name, or defaultValue when there is none.
        /// </summary>
        public string FindAttribute(string name, string defaultValue)
        {
            foreach (KeyValuePair<string, string> attribute in attributes)
            {
                if (attribute.Key == name) return attribute.Value;
            }
            return defaultValue;
        }
    }
}
