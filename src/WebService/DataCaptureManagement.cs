#pragma warning disable 1591

namespace daldania.WebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over this class's code. DesignerCategory "code"
    /// keeps the designer from opening it as a component.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_get_process_details_respo" +
        "nse")]
    public class DATACAPTUREMANAGEMENT_GETPROCESSDETAILS_RESPONSE {
        
        /// <summary>
        /// IsNullable=true maps a null value to an element marked xsi:nil, both when writing and
        /// when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CONFIGID;
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. After reading, it tells whether CONFIGID was
        /// present at all.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CONFIGIDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PROCESSID;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PROCESSNAME;
    }
    
    /// <summary>
    /// Request body. ContinueSessionModel fills only SESSION_CONTRACT, so the numeric and date
    /// elements are left out because their Specified flags stay false. The null string fields are
    /// still written as nil elements.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_get_uncompleted_session_i" +
        "tems_request")]
    public class UNCOMPLETED_SESSION_ITEM {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CAPTURE_SESSION_ID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CAPTURE_SESSION_IDSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DATE_TIME_CREATED;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DATE_TIME_CREATEDSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string STATUS;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MENU_LABEL;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CAPTURE_PROCESS_ID;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CAPTURE_CONFIG_ID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CAPTURE_CONFIG_IDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SESSION_CONTRACT;
    }

    /// <summary>
    /// Response row with the same fields as the request type but its own namespace.
    /// ContinueSessionModel copies each of these into a string row.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_get_uncompleted_session_i" +
        "tems_response")]
    public class UNCOMPLETED_SESSION_ITEM_LISTUNCOMPLETED_SESSION_ITEM {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CAPTURE_SESSION_ID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CAPTURE_SESSION_IDSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DATE_TIME_CREATED;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DATE_TIME_CREATEDSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string STATUS;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MENU_LABEL;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CAPTURE_PROCESS_ID;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CAPTURE_CONFIG_ID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CAPTURE_CONFIG_IDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SESSION_CONTRACT;
    }

    /// <summary>
    /// Request for one stored blob, addressed by session id, line number and blob id. Each number
    /// is sent only when its Specified flag is true.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_get_blob_item_request")]
    public class BLOB_ITEM {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CAPTURE_SESSION_ID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CAPTURE_SESSION_IDSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CAPTURE_SESSION_LINE_NO;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CAPTURE_SESSION_LINE_NOSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BLOB_ID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BLOB_IDSpecified;

        /// <summary>
        /// DataType base64Binary makes the serializer carry the bytes as base64 text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] BLOB;
    }

    /// <summary>
    /// Response with the same fields as BLOB_ITEM. The 1 suffix keeps its name apart from the
    /// request class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_get_blob_item_response")]
    public class BLOB_ITEM1 {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CAPTURE_SESSION_ID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CAPTURE_SESSION_IDSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CAPTURE_SESSION_LINE_NO;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CAPTURE_SESSION_LINE_NOSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BLOB_ID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BLOB_IDSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] BLOB;
    }

    /// <summary>
    /// Save request binding the bytes to a session and its line number, along with a content type
    /// string.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_save_blob_request")]
    public class DATACAPTUREMANAGEMENT_SAVEBLOB_REQUEST {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SESSIONID;
        
        /// <summary>
        /// Leaving SESSIONIDSpecified false leaves SESSIONID out of the request, even when it holds
        /// a value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SESSIONIDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> SESSIONLINENO;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SESSIONLINENOSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] BLOB;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CONTENTTYPEDB;
    }

    /// <summary>
    /// Save response carrying a blob id. BLOBIDSpecified or BLOBID.HasValue shows whether one came
    /// back.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ifsworld-com:schemas:data_capture_management_save_blob_response" +
        "")]
    public class DATACAPTUREMANAGEMENT_SAVEBLOB_RESPONSE {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> BLOBID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BLOBIDSpecified;
    }
}

#pragma warning restore 1591
