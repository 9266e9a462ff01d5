namespace daldania.WebService {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Client proxy of the data capture SOAP service: document/literal with bare parameters; each
    /// operation's request and response elements sit in that operation's own namespace.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "DATA_CAPTURE_MANAGEMENT", Namespace = "urn:ifsworld-com:schemas:data_capture_management")]
    public class DATA_CAPTURE_MANAGEMENT : SoapHttpClientProtocol {

        private const string Action = "urn:ifsworld-com:schemas:data_capture_management#";
        private const string Ns = "urn:ifsworld-com:schemas:data_capture_management_";

        [SoapDocumentMethod(Action + "login", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_LOGIN_RESPONSE", Namespace = Ns + "login_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_LOGIN_RESPONSE login([XmlElement(Namespace = Ns + "login_request", IsNullable = true)] DATACAPTUREMANAGEMENT_LOGIN_REQUEST DATACAPTUREMANAGEMENT_LOGIN_REQUEST) {
            return (DATACAPTUREMANAGEMENT_LOGIN_RESPONSE)Invoke("login", new object[] { DATACAPTUREMANAGEMENT_LOGIN_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "is_language_supported", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_RESPONSE", Namespace = Ns + "is_language_supported_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_RESPONSE is_language_supported([XmlElement(Namespace = Ns + "is_language_supported_request", IsNullable = true)] DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_REQUEST DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_REQUEST) {
            return (DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_RESPONSE)Invoke("is_language_supported", new object[] { DATACAPTUREMANAGEMENT_ISLANGUAGESUPPORTED_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "get_site", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_GETSITE_RESPONSE", Namespace = Ns + "get_site_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_GETSITE_RESPONSE get_site([XmlElement(Namespace = Ns + "get_site_request", IsNullable = true)] DATACAPTUREMANAGEMENT_GETSITE_REQUEST DATACAPTUREMANAGEMENT_GETSITE_REQUEST) {
            return (DATACAPTUREMANAGEMENT_GETSITE_RESPONSE)Invoke("get_site", new object[] { DATACAPTUREMANAGEMENT_GETSITE_REQUEST })[0];
        }

        /// <summary>
        /// The request carries no data, so its argument is not sent.
        /// </summary>
        [SoapDocumentMethod(Action + "get_site_items", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("SITE_ITEM_LIST", Namespace = Ns + "get_site_items_response", IsNullable = true)]
        public SITE_ITEM_LIST get_site_items([XmlIgnore] XmlElementAttribute SITE_ITEM_LIST_REQUEST) {
            return (SITE_ITEM_LIST)Invoke("get_site_items", new object[] { SITE_ITEM_LIST_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "get_menu", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_GETMENU_RESPONSE", Namespace = Ns + "get_menu_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_GETMENU_RESPONSE get_menu([XmlElement(Namespace = Ns + "get_menu_request", IsNullable = true)] DATACAPTUREMANAGEMENT_GETMENU_REQUEST DATACAPTUREMANAGEMENT_GETMENU_REQUEST) {
            return (DATACAPTUREMANAGEMENT_GETMENU_RESPONSE)Invoke("get_menu", new object[] { DATACAPTUREMANAGEMENT_GETMENU_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "get_new_session", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_GETNEWSESSION_RESPONSE", Namespace = Ns + "get_new_session_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_GETNEWSESSION_RESPONSE get_new_session([XmlElement(Namespace = Ns + "get_new_session_request", IsNullable = true)] DATACAPTUREMANAGEMENT_GETNEWSESSION_REQUEST DATACAPTUREMANAGEMENT_GETNEWSESSION_REQUEST) {
            return (DATACAPTUREMANAGEMENT_GETNEWSESSION_RESPONSE)Invoke("get_new_session", new object[] { DATACAPTUREMANAGEMENT_GETNEWSESSION_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "activate_session", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_ACTIVATESESSION_RESPONSE", Namespace = Ns + "activate_session_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_ACTIVATESESSION_RESPONSE activate_session([XmlElement(Namespace = Ns + "activate_session_request", IsNullable = true)] DATACAPTUREMANAGEMENT_ACTIVATESESSION_REQUEST DATACAPTUREMANAGEMENT_ACTIVATESESSION_REQUEST) {
            return (DATACAPTUREMANAGEMENT_ACTIVATESESSION_RESPONSE)Invoke("activate_session", new object[] { DATACAPTUREMANAGEMENT_ACTIVATESESSION_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "get_data_item", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_GETDATAITEM_RESPONSE", Namespace = Ns + "get_data_item_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_GETDATAITEM_RESPONSE get_data_item([XmlElement(Namespace = Ns + "get_data_item_request", IsNullable = true)] DATACAPTUREMANAGEMENT_GETDATAITEM_REQUEST DATACAPTUREMANAGEMENT_GETDATAITEM_REQUEST) {
            return (DATACAPTUREMANAGEMENT_GETDATAITEM_RESPONSE)Invoke("get_data_item", new object[] { DATACAPTUREMANAGEMENT_GETDATAITEM_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "save", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_SAVE_RESPONSE", Namespace = Ns + "save_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_SAVE_RESPONSE save([XmlElement(Namespace = Ns + "save_request", IsNullable = true)] DATACAPTUREMANAGEMENT_SAVE_REQUEST DATACAPTUREMANAGEMENT_SAVE_REQUEST) {
            return (DATACAPTUREMANAGEMENT_SAVE_RESPONSE)Invoke("save", new object[] { DATACAPTUREMANAGEMENT_SAVE_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "undo", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_UNDO_RESPONSE", Namespace = Ns + "undo_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_UNDO_RESPONSE undo([XmlElement(Namespace = Ns + "undo_request", IsNullable = true)] DATACAPTUREMANAGEMENT_UNDO_REQUEST DATACAPTUREMANAGEMENT_UNDO_REQUEST) {
            return (DATACAPTUREMANAGEMENT_UNDO_RESPONSE)Invoke("undo", new object[] { DATACAPTUREMANAGEMENT_UNDO_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "exit___loop", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_EXIT_LOOP_RESPONSE", Namespace = Ns + "exit___loop_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_EXIT_LOOP_RESPONSE exit___loop([XmlElement(Namespace = Ns + "exit___loop_request", IsNullable = true)] DATACAPTUREMANAGEMENT_EXIT_LOOP_REQUEST DATACAPTUREMANAGEMENT_EXIT_LOOP_REQUEST) {
            return (DATACAPTUREMANAGEMENT_EXIT_LOOP_RESPONSE)Invoke("exit___loop", new object[] { DATACAPTUREMANAGEMENT_EXIT_LOOP_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "get_lov", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("LOV_ITEM_LIST", Namespace = Ns + "get_lov_response", IsNullable = true)]
        public LOV_ITEM_LIST get_lov([XmlElement(Namespace = Ns + "get_lov_request", IsNullable = true)] LOV_SEARCH_ITEM LOV_SEARCH_ITEM) {
            return (LOV_ITEM_LIST)Invoke("get_lov", new object[] { LOV_SEARCH_ITEM })[0];
        }

        [SoapDocumentMethod(Action + "get_data_items", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATA_ITEM_LIST", Namespace = Ns + "get_data_items_response", IsNullable = true)]
        public DATA_ITEM_LIST get_data_items([XmlElement(Namespace = Ns + "get_data_items_request", IsNullable = true)] SESSION_ITEM SESSION_ITEM) {
            return (DATA_ITEM_LIST)Invoke("get_data_items", new object[] { SESSION_ITEM })[0];
        }

        [SoapDocumentMethod(Action + "get_process_details", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_RESPONSE", Namespace = Ns + "get_process_details_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_RESPONSE get_process_details([XmlElement(Namespace = Ns + "get_process_details_request", IsNullable = true)] DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_REQUEST DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_REQUEST) {
            return (DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_RESPONSE)Invoke("get_process_details", new object[] { DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "check_and_remove_empty_session", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_RESPONSE", Namespace = Ns + "check_and_remove_empty_session_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_RESPONSE check_and_remove_empty_session([XmlElement(Namespace = Ns + "check_and_remove_empty_session_request", IsNullable = true)] DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_REQUEST DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_REQUEST) {
            return (DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_RESPONSE)Invoke("check_and_remove_empty_session", new object[] { DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_REQUEST })[0];
        }

        [SoapDocumentMethod(Action + "get_uncompleted_session_items", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("UNCOMPLETED_SESSION_ITEM_LIST", Namespace = Ns + "get_uncompleted_session_items_response", IsNullable = true)]
        public UNCOMPLETED_SESSION_ITEM_LIST get_uncompleted_session_items([XmlElement(Namespace = Ns + "get_uncompleted_session_items_request", IsNullable = true)] UNCOMPLETED_SESSION_ITEM UNCOMPLETED_SESSION_ITEM) {
            return (UNCOMPLETED_SESSION_ITEM_LIST)Invoke("get_uncompleted_session_items", new object[] { UNCOMPLETED_SESSION_ITEM })[0];
        }

        [SoapDocumentMethod(Action + "get_blob_item", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("BLOB_ITEM", Namespace = Ns + "get_blob_item_response", IsNullable = true)]
        public BLOB_ITEM1 get_blob_item([XmlElement(Namespace = Ns + "get_blob_item_request", IsNullable = true)] BLOB_ITEM BLOB_ITEM) {
            return (BLOB_ITEM1)Invoke("get_blob_item", new object[] { BLOB_ITEM })[0];
        }

        [SoapDocumentMethod(Action + "save_blob", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("DATACAPTUREMANAGEMENT_SAVEBLOB_RESPONSE", Namespace = Ns + "save_blob_response", IsNullable = true)]
        public DATACAPTUREMANAGEMENT_SAVEBLOB_RESPONSE save_blob([XmlElement(Namespace = Ns + "save_blob_request", IsNullable = true)] DATACAPTUREMANAGEMENT_SAVEBLOB_REQUEST DATACAPTUREMANAGEMENT_SAVEBLOB_REQUEST) {
            return (DATACAPTUREMANAGEMENT_SAVEBLOB_RESPONSE)Invoke("save_blob", new object[] { DATACAPTUREMANAGEMENT_SAVEBLOB_REQUEST })[0];
        }
    }
}
