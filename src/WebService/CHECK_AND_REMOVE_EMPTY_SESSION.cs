namespace daldania.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_check_and_remove_empty_session_request")]
    public partial class DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_REQUEST {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SESSIONID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SESSIONIDSpecified;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_check_and_remove_empty_session_response")]
    public partial class DATACAPTUREMANAGEMENT_CHECKANDREMOVEEMPTYSESSION_RESPONSE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string __RESULT;
    }
}
