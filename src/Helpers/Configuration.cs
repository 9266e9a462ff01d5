/*
 * Keeps the program's settings in a daldania.exe.config file beside the executing assembly,
 * reading and writing it directly as XML rather than through the framework's configuration API.
 * The Load methods fill the public ApplicationSettings and ShortcutSettings collections from the
 * appSettings and shortcutSettings elements, and write a default file first when none exists. Save
 * writes entries back into the file and then reloads the matching collection, so the collections
 * match the file after each save. Saving only updates entries that already exist, and the default
 * file supplies them. The class also looks up localized strings, picks a culture name after asking
 * the web service whether the current language is supported, and turns SOAP fault detail into a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using daldania.WebService;
using System.Globalization;
using System.Xml;

namespace daldania.Helpers
{
    /// <summary>
    /// Static store for settings read from daldania.exe.config next to the executable, plus string
    /// resources and SOAP error text.
    /// </summary>
    public static class Configuration
    {
        public static string Site;
        public static NameValueCollection ApplicationSettings;
        public static NameValueCollection ShortcutSettings;
        public static bool FileExists;
        /// <summary>
        /// Created on first use by GetStringResource and then reused.
        /// </summary>
        private static ResourceManager _rm;
        /// <summary>
        /// Full path of the config file, fixed once by the static constructor.
        /// </summary>
        static string configPath;
        /// <summary>
        /// Set by SetSupportedLanguage to the current culture name when the service supports it,
        /// otherwise to en-US; it stays unset until a check succeeds.
        /// </summary>
        public static string CurrentCultureName;
        #region Enum

        /// <summary>
        /// Save receives one of these values as an int, and only ShortcutSettings, LoginSettings
        /// and Server have a case there.
        /// </summary>
        public enum SettingType
        {
            Settings = 0,
            ShortcutSettings = 1,
            LoginSettings = 2,
            Server = 4
        }

        #endregion
        static Configuration()
        {
            configPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "daldania.exe.config");
        }

        /// <summary>
        /// Cached answer from the web service; null means it has not been asked yet or the last
        /// attempt failed, so the next call asks again.
        /// </summary>
        static bool? LanguageSupported = null;
        /// <summary>
        /// Works in two passes: the first call asks the service and stores the answer, then calls
        /// itself once so that the else branch turns the stored answer into CurrentCultureName.
        /// Later calls only take the else branch. A network error leaves the cache null and sets no
        /// culture, and a SOAP fault is shown to the user in a message box.
        /// </summary>
        public static void SetSupportedLanguage()
        {
            if (!LanguageSupported.HasValue)
            {
                try
                {

                    Uri Url;

                    // Only an absolute http or https service URL leads to a request; any other URL
                    // leaves the cache null and sets no culture.
                    if (Uri.TryCreate(WebAccessProvider.Url, UriKind.Absolute, out Url))
                    {
                        if (Url.Scheme == Uri.UriSchemeHttp || Url.Scheme == Uri.UriSchemeHttps)
                        {
                            DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_REQUEST Req = new DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_REQUEST();

                            Req.LANGUAGECODE = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
                            DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_RESPONSE Res = WebAccessProvider.Instance.Service.is_language_supported(Req);

                            // bool.Parse accepts only True or False, in any letter case; any other
                            // result throws FormatException, which neither catch block handles.
                            LanguageSupported = bool.Parse(Res.__RESULT);

                            SetSupportedLanguage();
                        }
                    }
                }catch(System.Net.WebException)
                {
                    //ignore net exception due to this method only.
                }
                catch (System.Web.Services.Protocols.SoapException ex)
                {
                    MessageBox.Show(IFSSoapError(ex.Detail?.InnerXml));
                }
            }
            else
            {
                if (LanguageSupported.Value)
                    CurrentCultureName = CultureInfo.CurrentCulture.Name;
                else
                    CurrentCultureName = "en-US";
                
            }
        }

        /// <summary>
        /// Looks the key up in the embedded Properties.Resources for the current culture, falling
        /// back to the neutral resources; a missing key gives null.
        /// </summary>
        public static string GetStringResource(string key)
        {
            if (_rm == null)
                _rm = new ResourceManager("daldania.Properties.Resources", Assembly.GetExecutingAssembly());

            return _rm.GetString(key, CultureInfo.CurrentCulture);
        }

        #region Get/Save
        /// <summary>
        /// Each load starts from a new collection, so reloading replaces the entries instead of
        /// adding duplicates.
        /// </summary>
        public static void LoadShortcutSettings()
        {
            ShortcutSettings = new NameValueCollection();

            LoadSettings("shortcutSettings", ref ShortcutSettings);
        }
        public static void LoadApplicationSettings()
        {
            ApplicationSettings = new NameValueCollection();

            LoadSettings("appSettings", ref ApplicationSettings);
        }

        /// <summary>
        /// Writes one appSettings value, then reloads ApplicationSettings so that readers see it at
        /// once.
        /// </summary>
        private static void SaveAppSettings(string key, string value)
        {
            SaveSettings("appSettings", key, value);

            LoadApplicationSettings();
        }

        /// <summary>
        /// Writes the pairs one at a time, loading and saving the whole file for each, then reloads
        /// ShortcutSettings once at the end.
        /// </summary>
        private static void SaveShortcutSettings(SortedList<string, string> values)
        {
            foreach (KeyValuePair<string, string> item in values)
                SaveSettings("shortcutSettings", item.Key, item.Value);
            
            
            LoadShortcutSettings();
        }

        /// <summary>
        /// Refreshes FileExists as a side effect. When the file is missing, it is created and the
        /// container is left empty. Otherwise every element with the given tag name, at any depth,
        /// adds the key and value attributes of each non-comment child, so each such child must
        /// have both. NameValueCollection keeps a repeated key as comma-joined values.
        /// </summary>
        private static void LoadSettings(string element, ref NameValueCollection container)
        {
            FileExists = File.Exists(configPath);

            if (!FileExists)
                CreateConfigFile();
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(configPath);

                XmlNodeList elemList = doc.GetElementsByTagName(element);

                foreach (XmlNode node in elemList)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.NodeType == XmlNodeType.Comment)
                            continue;

                        container.Add(child.Attributes["key"].Value, child.Attributes["value"].Value);

                    }
                }
            }
        }

        private static void SaveSettings(string element, string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(configPath);

            // Finds the add element for the key among the direct children of the named element
            // under the root. The entry must already exist (CreateConfigFile writes all of them
            // with empty values); a missing one leaves oNode null, and the SetAttribute call
            // throws NullReferenceException.
            XmlNode oNode = doc.DocumentElement.SelectSingleNode(string.Format("{0}/add[@key='{1}']", element, key));

            (oNode as XmlElement).SetAttribute("value", value);

            doc.Save(configPath);
        }

        /// <summary>
        /// value must match type: a SortedList&lt;string,string&gt; for shortcut and login
        /// settings, a string for the server. The file is created first when the last load did not
        /// find it, because saving only edits existing entries.
        /// </summary>
        public static void Save(object value, int type)
        {
            if (!FileExists)
                CreateConfigFile();

            switch (type)
            {
                case (int)SettingType.ShortcutSettings:
                    SaveShortcutSettings((SortedList<string, string>)value);
                    break;

                case (int)SettingType.LoginSettings:

                    // The list must hold both password and username, because the indexer throws
                    // for a missing key. A non-empty password is encrypted with the current user's
                    // DPAPI key, and an empty one is stored unchanged.
                    string PW = ((SortedList<string, string>)value)["password"];
                    if (!string.IsNullOrEmpty(PW))
                        PW=DPAPI.Encrypt(DPAPI.KeyType.UserKey, PW, null, null);

                    SaveAppSettings("password", PW);

                    SaveAppSettings("username", ((SortedList<string, string>)value)["username"]);
                    break;

                case (int)SettingType.Server:

                    SaveAppSettings("server", (string)value);
                    break;
            }
        }
        #endregion



        #region ErrorHandling

        /// <summary>
        /// Expects detail content whose root is an error element with an errordetail child, both in
        /// the namespace bound to the ifserr prefix, and returns that child's text; any other shape
        /// yields the generic message. XmlResolver is null, so parsing fetches no external entities
        /// or DTDs.
        /// </summary>
        public static string IFSSoapError(String xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // A fault without a detail element (null) gets the generic message below.
            doc.LoadXml(xml ?? "<detail/>");

            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(doc.NameTable);
            namespaceManager.AddNamespace("ifserr", "urn:ifsworld-com:schemas:error");

            XmlNode oNode = doc.SelectSingleNode("ifserr:error/ifserr:errordetail", namespaceManager);

            if (oNode == null)
                return "Server Error. Please restart application, if issue persist, Contact administrator.";

            return oNode.InnerText;
        }
        #endregion

        /// <summary>
        /// Writes a default file with a configuration root. Its configSections comes first, then
        /// appSettings with username, password and server, then shortcutSettings with save, undo,
        /// next, lov, menu and cancel, each as an add element with an empty value. It overwrites
        /// any file at configPath and refreshes FileExists afterwards.
        /// </summary>
        private static void CreateConfigFile()
        {
            XmlDocument docs = new XmlDocument();
            XmlDeclaration decl = docs.CreateXmlDeclaration("1.0", null, null);

            List<String> settingList=new List<String>();
            settingList.Add("username");
            settingList.Add("password");
            settingList.Add("server");

            List<String> shortcutList = new List<String>();
            shortcutList.Add("save");
            shortcutList.Add("undo");
            shortcutList.Add("next");
            shortcutList.Add("lov");
            shortcutList.Add("menu");
            shortcutList.Add("cancel");


            XmlNode config = docs.CreateElement("configuration");

            XmlNode setting = docs.CreateElement("appSettings");
            XmlNode shortcut = docs.CreateElement("shortcutSettings");

            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            for(int i=0;i<=settingList.Count-1;i++)
            {
                XmlNode add = docs.CreateElement("add");
                XmlAttribute key = docs.CreateAttribute("key");
                    key.Value = settingList[i];

                // Created without a value, so it is written as an empty value attribute and reads
                // back as an empty string.
                XmlAttribute value = docs.CreateAttribute("value");

                    add.Attributes.Append(key);
                    add.Attributes.Append(value);

                setting.AppendChild(add);
            }

            for (int i = 0; i <= shortcutList.Count - 1; i++)
            {
                XmlNode add = docs.CreateElement("add");
                XmlAttribute key = docs.CreateAttribute("key");
                    key.Value = shortcutList[i];

                XmlAttribute value = docs.CreateAttribute("value");

                    add.Attributes.Append(key);
                    add.Attributes.Append(value);

                shortcut.AppendChild(add);
            }

            
            docs.AppendChild(decl);
            docs.AppendChild(config);

            // The framework reads this file as the program's own configuration too, and refuses a
            // section it does not know, so shortcutSettings is declared as one to ignore.
            XmlElement section = docs.CreateElement("section");
            section.SetAttribute("name", "shortcutSettings");
            section.SetAttribute("type", "System.Configuration.IgnoreSection, System.Configuration");
            // configSections is appended before the other sections because the framework requires
            // it to be the first child of configuration.
            config.AppendChild(docs.CreateElement("configSections")).AppendChild(section);

            config.AppendChild(setting);
            config.AppendChild(shortcut);

            if(!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            // Written as indented UTF-8; Close flushes and releases the file before FileExists is
            // checked again.
            XmlTextWriter writer = new XmlTextWriter(configPath, System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            
            docs.Save(writer);
            writer.Close();

            FileExists = File.Exists(configPath);
        }
    }
}
