namespace daldania.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_get_uncompleted_session_items_response")]
    public partial class UNCOMPLETED_SESSION_ITEM_LIST {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UNCOMPLETED_SESSION_ITEM")]
        public UNCOMPLETED_SESSION_ITEM_LISTUNCOMPLETED_SESSION_ITEM[] UNCOMPLETED_SESSION_ITEM;
    }
}
