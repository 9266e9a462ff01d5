// Stand-in for the ERP server's data capture SOAP service (document/literal, SOAP 1.1, HTTP basic
// authentication). Users, sites, menus and processes come from the data file; sessions, captured
// values and blobs are kept in memory. Refusals are SOAP faults whose detail has the
// urn:ifsworld-com:schemas:error errordetail shape. Packed texts (menu items, SETTINGS) use the
// format described at the top of src/Helpers/Message.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace DataCaptureServer
{
    public class Server
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Error = "urn:ifsworld-com:schemas:error";
        private const string DateFormat = "yyyy-MM-dd-HH.mm.ss";

        private class Fault : Exception
        {
            public Fault(string message) : base(message) { }
        }

        private class Line
        {
            public int Item;
            public string Label, Type, Value;
        }

        private class Session
        {
            public int Id, Pos, LoopStart = -1, LoopEnd = -1;
            public string User, Site;
            public XElement Process;
            public List<XElement> Items = new List<XElement>();
            public List<Line> Lines = new List<Line>();
            public DateTime Created = DateTime.Now;
            public bool Completed { get { return Pos >= Items.Count; } }
            public XElement Item { get { return Items[Pos]; } }
        }

        private readonly XElement data;
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<int, Session> sessions = new Dictionary<int, Session>();
        private readonly Dictionary<int, byte[]> blobs = new Dictionary<int, byte[]>();
        private int lastSession, lastBlob;
        private XNamespace ns;

        public Server(string dataFile)
        {
            data = XElement.Load(dataFile);
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(delegate { Handle(context); });
            }
        }

        private void Handle(HttpListenerContext context)
        {
            XElement user = Authenticate(context.Request.Headers["Authorization"]);
            if (user == null)
            {
                context.Request.InputStream.CopyTo(System.IO.Stream.Null);
                context.Response.StatusCode = 401;
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"DataCaptureManagement\"");
                context.Response.Close();
                return;
            }
            string op = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
            op = op.Substring(op.LastIndexOf('#') + 1);
            XElement body;
            int status = 200;
            try
            {
                XElement request = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().FirstOrDefault();
                lock (sessions)
                {
                    ns = "urn:ifsworld-com:schemas:data_capture_management_" + op + "_response";
                    body = Dispatch(op, request ?? new XElement("EMPTY"), (string)user.Attribute("name"));
                }
            }
            catch (Fault fault)
            {
                status = 500;
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", fault.Message),
                    new XElement("detail", new XElement(Error + "error", new XElement(Error + "errordetail", fault.Message))));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName),
                new XElement(Soap + "Body", body)).ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private XElement Authenticate(string header)
        {
            if (header == null || !header.StartsWith("Basic ")) return null;
            string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
            return data.Elements("user").FirstOrDefault(u => (string)u.Attribute("name") == pair[0] && pair.Length == 2 && (string)u.Attribute("password") == pair[1]);
        }

        private XElement Dispatch(string op, XElement request, string user)
        {
            Func<string, string> field = name => request.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
            Func<string, int> number = name => (int)decimal.Parse(field(name) ?? "0", CultureInfo.InvariantCulture);
            XElement account = data.Elements("user").First(u => (string)u.Attribute("name") == user);
            switch (op)
            {
                case "login":
                    return Item("DATACAPTUREMANAGEMENT_LOGIN_RESPONSE", "__RESULT", "TRUE");
                case "is_language_supported":
                    bool supported = data.Elements("language").Any(l => (string)l.Attribute("code") == field("LANGUAGECODE"));
                    return Item("DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_RESPONSE", "__RESULT", supported ? "true" : "false");
                case "get_site":
                    return Item("DATACAPTUREMANAGEMENT_GETSITE_RESPONSE", "__RESULT", (string)account.Attribute("site"));
                case "get_site_items":
                    return new XElement(ns + "SITE_ITEM_LIST", data.Elements("site").Select(s => Item("SITE_ITEM",
                        "CONTRACT", (string)s.Attribute("id"), "CONTRACT_DESC", (string)s.Attribute("description"))));
                case "get_menu":
                    return Menu(Site(field("CONTRACT")), number("FOLDERID"), (string)account.Attribute("menu"));
                case "get_new_session":
                    return NewSession(user, field("CONTRACT"), field("PROCESSID"), number("CONFIGID"));
                case "activate_session":
                    Active(user, number("SESSIONID"));
                    return Item("DATACAPTUREMANAGEMENT_ACTIVATESESSION_RESPONSE", "__RESULT", "TRUE");
                case "get_data_item":
                    return Item("DATACAPTUREMANAGEMENT_GETDATAITEM_RESPONSE", "SETTINGS", Settings(Find(user, number("SESSIONID"))));
                case "save":
                    Session saved = Active(user, number("SESSIONID"));
                    if (field("OBJID") != null && (field("OBJID") != ObjId(saved) || field("OBJVERSION") != saved.Lines.Count.ToString()))
                        throw new Fault("The session has changed since its item was read. Read it again.");
                    string binary = field("BINARYOBJECT");
                    Capture(saved, field("DATAITEMVALUE") ?? "", string.IsNullOrEmpty(binary) ? null : Convert.FromBase64String(binary));
                    return Item("DATACAPTUREMANAGEMENT_SAVE_RESPONSE", "SETTINGS", Settings(saved), "SESSIONID", saved.Id.ToString(),
                        "OBJVERSION", saved.Lines.Count.ToString(), "OBJID", ObjId(saved));
                case "undo":
                    Session undone = Find(user, number("SESSIONID"));
                    if (undone.Lines.Count == 0) throw new Fault("There is no value to undo.");
                    undone.Pos = undone.Lines[undone.Lines.Count - 1].Item;
                    undone.Lines.RemoveAt(undone.Lines.Count - 1);
                    return Item("DATACAPTUREMANAGEMENT_UNDO_RESPONSE", "SETTINGS", Settings(undone));
                case "exit___loop":
                    Session looped = Active(user, number("SESSIONID"));
                    if (looped.Pos < looped.LoopStart || looped.Pos >= looped.LoopEnd) throw new Fault("The current item is not in a loop.");
                    looped.Pos = looped.LoopEnd;
                    return Item("DATACAPTUREMANAGEMENT_EXIT_LOOP_RESPONSE", "SETTINGS", Settings(looped));
                case "get_lov":
                    Session lov = Active(user, number("SESSION_ID"));
                    string filter = (field("LOV_SEARCH_STATEMENT") ?? "").ToUpperInvariant();
                    return new XElement(ns + "LOV_ITEM_LIST", lov.Item.Elements("value")
                        .Where(v => ((string)v.Attribute("id") + " " + (string)v.Attribute("description")).ToUpperInvariant().Contains(filter))
                        .Select(v => Item("LOV_ITEM", "CAPTURE_SESSION_ID", lov.Id.ToString(), "LINE_NO", (lov.Lines.Count + 1).ToString(),
                            "LOV_ITEM_VALUE", (string)v.Attribute("id"), "LOV_ITEM_DESCRIPTION", (string)v.Attribute("description"))));
                case "get_data_items":
                    Session listed = Find(user, number("SESSION_ID"));
                    return new XElement(ns + "DATA_ITEM_LIST", listed.Lines.Select((l, i) => Item("DATA_ITEM", "DATA_ITEM_VALUE", l.Value,
                        "CAPTURE_SESSION_ID", listed.Id.ToString(), "DATA_ITEM_DESCRIPTION", l.Label, "DATA_TYPE", l.Type, "LINE_NO", (i + 1).ToString())));
                case "get_process_details":
                    Session detailed = Find(user, number("SESSIONID"));
                    return Item("DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_RESPONSE", "CONFIGID", (string)detailed.Process.Attribute("config"),
                        "PROCESSID", (string)detailed.Process.Attribute("id"), "PROCESSNAME", (string)detailed.Process.Attribute("label"));
                case "check_and_remove_empty_session":
                    Session checkedSession = Find(user, number("SESSIONID"));
                    bool empty = checkedSession.Lines.Count == 0;
                    if (empty) sessions.Remove(checkedSession.Id);
                    return Item("DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_RESPONSE", "__RESULT", empty ? "TRUE" : "FALSE");
                case "get_uncompleted_session_items":
                    return new XElement(ns + "UNCOMPLETED_SESSION_ITEM_LIST", sessions.Values
                        .Where(s => s.User == user && s.Site == field("SESSION_CONTRACT") && !s.Completed)
                        .Select(s => Item("UNCOMPLETED_SESSION_ITEM", "CAPTURE_SESSION_ID", s.Id.ToString(),
                            "DATE_TIME_CREATED", s.Created.ToString("yyyy-MM-ddTHH:mm:ss"), "STATUS", "Started",
                            "MENU_LABEL", (string)s.Process.Attribute("label"), "CAPTURE_PROCESS_ID", (string)s.Process.Attribute("id"),
                            "CAPTURE_CONFIG_ID", (string)s.Process.Attribute("config"), "SESSION_CONTRACT", s.Site)));
                case "get_blob_item":
                    Session owner = Find(user, number("CAPTURE_SESSION_ID"));
                    int lineNo = number("CAPTURE_SESSION_LINE_NO"), blobId = number("BLOB_ID");
                    if (lineNo < 1 || lineNo > owner.Lines.Count || owner.Lines[lineNo - 1].Value != blobId.ToString() || !blobs.ContainsKey(blobId))
                        throw new Fault("Line " + lineNo + " of session " + owner.Id + " holds no object " + blobId + ".");
                    return Item("BLOB_ITEM", "CAPTURE_SESSION_ID", owner.Id.ToString(), "CAPTURE_SESSION_LINE_NO", lineNo.ToString(),
                        "BLOB_ID", blobId.ToString(), "BLOB", Convert.ToBase64String(blobs[blobId]));
                case "save_blob":
                    Session photographed = Active(user, number("SESSIONID"));
                    if ((string)photographed.Item.Attribute("type") != "PHOTO" || number("SESSIONLINENO") != photographed.Lines.Count + 1)
                        throw new Fault("Line " + number("SESSIONLINENO") + " of session " + photographed.Id + " takes no photo.");
                    Capture(photographed, "", Convert.FromBase64String(field("BLOB") ?? ""));
                    return Item("DATACAPTUREMANAGEMENT_SAVEBLOB_RESPONSE", "BLOBID", lastBlob.ToString());
            }
            throw new Fault("Unknown operation " + op + ".");
        }

        private XElement Site(string id)
        {
            XElement site = data.Elements("site").FirstOrDefault(s => (string)s.Attribute("id") == id);
            if (site == null) throw new Fault("Site " + id + " does not exist.");
            return site;
        }

        /// <summary>
        /// Lists the folders and processes in folderId. A folder row names its own id as process
        /// id too, since the client goes back only from a row that has one.
        /// </summary>
        private XElement Menu(XElement site, int folderId, string menuId)
        {
            XElement folder = site.Elements("folder").FirstOrDefault(f => (int)f.Attribute("id") == folderId);
            if (folderId != 0 && folder == null) throw new Fault("Folder " + folderId + " does not exist.");
            string grandParent = folder == null ? "0" : (string)folder.Attribute("parent");
            StringBuilder result = new StringBuilder();
            foreach (XElement f in site.Elements("folder").Where(f => (int)f.Attribute("parent") == folderId))
                result.Append(Pack("MENU_ITEM", Pack("GRAND_PARENT_ID", grandParent, "FOLDER_ID", (string)f.Attribute("id"),
                    "CAPTURE_PROCESS_ID", (string)f.Attribute("id"), "HAS_SUB_MENU", "TRUE", "MENU_LABEL", (string)f.Attribute("label"))));
            foreach (XElement p in site.Elements("process").Where(p => (int)p.Attribute("folder") == folderId))
                result.Append(Pack("MENU_ITEM", Pack("GRAND_PARENT_ID", grandParent, "FOLDER_ID", folderId.ToString(),
                    "CAPTURE_PROCESS_ID", (string)p.Attribute("id"), "CAPTURE_CONFIG_ID", (string)p.Attribute("config"),
                    "HAS_SUB_MENU", "FALSE", "MENU_LABEL", (string)p.Attribute("label"))));
            return Item("DATACAPTUREMANAGEMENT_GETMENU_RESPONSE", "MENUID", menuId, "__RESULT", result.ToString());
        }

        private XElement NewSession(string user, string siteId, string processId, int configId)
        {
            XElement process = Site(siteId).Elements("process").FirstOrDefault(p => (string)p.Attribute("id") == processId && (int)p.Attribute("config") == configId);
            if (process == null) throw new Fault("Process " + processId + " is not available on site " + siteId + ".");
            Session session = new Session { Id = ++lastSession, User = user, Site = siteId, Process = process };
            foreach (XElement step in process.Elements())
            {
                if (step.Name == "loop") session.LoopStart = session.Items.Count;
                session.Items.AddRange(step.Name == "loop" ? step.Elements("item") : new[] { step });
                if (step.Name == "loop") session.LoopEnd = session.Items.Count;
            }
            sessions[session.Id] = session;
            return Item("DATACAPTUREMANAGEMENT_GETNEWSESSION_RESPONSE", "SESSIONID", session.Id.ToString());
        }

        private Session Find(string user, int id)
        {
            Session session;
            if (!sessions.TryGetValue(id, out session) || session.User != user) throw new Fault("Session " + id + " does not exist.");
            return session;
        }

        private Session Active(string user, int id)
        {
            Session session = Find(user, id);
            if (session.Completed) throw new Fault("Session " + id + " is completed.");
            return session;
        }

        /// <summary>
        /// Checks the value against the current item, stores it as the next line and moves on; the
        /// last item of a loop leads back to the loop's first.
        /// </summary>
        private void Capture(Session session, string value, byte[] blob)
        {
            XElement item = session.Item;
            string label = (string)item.Attribute("label"), type = (string)item.Attribute("type") ?? "STRING";
            decimal number;
            DateTime date;
            if (type == "SIGNATURE" || type == "PHOTO")
            {
                if (blob == null || blob.Length == 0) throw new Fault((type == "PHOTO" ? "A photo" : "A signature") + " is required for " + label + ".");
                blobs[++lastBlob] = blob;
                value = lastBlob.ToString();
                if (type == "PHOTO") type = "BLOB_IMAGE";
            }
            else if (value.Length == 0)
                throw new Fault("A value is required for " + label + ".");
            else if (type == "NUMBER" && !decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                throw new Fault("Value " + value + " is not a number.");
            else if (type == "DATE" && !DateTime.TryParseExact(value, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                throw new Fault("Value " + value + " is not a date in the format " + DateFormat + ".");
            else if (item.Elements("value").Any() && !item.Elements("value").Any(v => (string)v.Attribute("id") == value))
                throw new Fault("Value " + value + " is not in the list of values of " + label + ".");
            else if ((string)item.Attribute("casing") == "UPPER")
                value = value.ToUpperInvariant();

            session.Lines.Add(new Line { Item = session.Pos, Label = label, Type = type, Value = value });
            session.Pos = session.Pos + 1 == session.LoopEnd ? session.LoopStart : session.Pos + 1;
        }

        private static string ObjId(Session session)
        {
            return session.Id + "." + session.Pos;
        }

        private static string Settings(Session session)
        {
            string anyLine = session.Lines.Count > 0 ? "TRUE" : "FALSE";
            string settings = Pack("SESSION_ID", session.Id.ToString(), "SESSION_LINE_NO", (session.Lines.Count + 1).ToString(),
                "SESSION_COMPLETED", session.Completed ? "TRUE" : "FALSE", "BACK_ENABLED", anyLine,
                "NEXT_ENABLED", session.Pos >= session.LoopStart && session.Pos < session.LoopEnd ? "TRUE" : "FALSE",
                "OBJID", ObjId(session), "OBJVERSION", session.Lines.Count.ToString());
            if (session.Completed) return settings + Pack("INFO", "Session " + session.Id + " is completed.");
            XElement item = session.Item;
            string type = (string)item.Attribute("type") ?? "STRING";
            return settings + Pack("DATA_ITEM", (string)item.Attribute("label"), "DATA_ITEM_VALUE", (string)item.Attribute("default"),
                "DATA_TYPE", type, "CASING", (string)item.Attribute("casing"), "LOV_ENABLED", item.Elements("value").Any() ? "TRUE" : "FALSE",
                "CAMERA_ENABLED", type == "PHOTO" ? "TRUE" : "FALSE", "ON_SCREEN_KEYBOARD_ENABLED", (string)item.Attribute("keyboard") ?? "FALSE");
        }

        /// <summary>
        /// Packs name/value pairs; a null value is left out.
        /// </summary>
        private static string Pack(params string[] pairs)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                if (pairs[i + 1] != null) text.Append(pairs[i]).Append('=').Append(pairs[i + 1].Length).Append(':').Append(pairs[i + 1]);
            }
            return text.ToString();
        }

        private XElement Item(string name, params string[] pairs)
        {
            XElement element = new XElement(ns + name);
            for (int i = 0; i < pairs.Length; i += 2)
            {
                if (pairs[i + 1] != null) element.Add(new XElement(ns + pairs[i], pairs[i + 1]));
            }
            return element;
        }

    }
}
