/*
 * Defines plain data types that XmlSerializer maps to and from elements in one shared XML
 * namespace, for exchange with a web service. Each class holds only public fields and has no
 * logic. The serializer reads and writes each field as a child element named after it, and each
 * enum as the text of its member name. No type here refers to another, and none needs any order of
 * calls.
 */
namespace Form_941_Filer.com.syvetix.www {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public enum EFileReturnType {
        
        /// <summary>
        /// There is no XmlEnumAttribute on these members, so the serializer writes each name as it
        /// stands, and the underscore goes on the wire as part of the value. The underscore is
        /// needed because C# names cannot begin with a digit.
        /// </summary>
        _941,
        
        _1099,
        
        W2,
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class need {
        
        public string name;
        
        /// <summary>
        /// Typed as object, so the serializer tags the value with xsi:type. It can only write or
        /// read runtime types it knows, such as primitives and strings.
        /// </summary>
        public object Value;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class SerFileInfo {
        
        public string filename;
        
        public string filedir;
        
        public int filemaj;
        
        public int filemin;
        
        public int filebuild;
        
        public int filepriv;
        
        public string type;
        
        /// <summary>
        /// Written as an xs:dateTime string; if the field is never set it serializes as
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime modified;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class TransmitterInfo {
        
        public int SpecId;
        
        public string Name1;
        
        public string Name2;
        
        public string Name3;
        
        public string Contact;
        
        public string Address1;
        
        public string Address2;
        
        public string City;
        
        public string State;
        
        public string Zip;
        
        public string Phone;
        
        public string Fax;
        
        public string WebAddress;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class TransFormInfo {
        
        public string transname;
        
        /// <summary>
        /// Sent as base64 text in one element. A null array is left out of the output rather than
        /// written empty.
        /// </summary>
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] specbytes;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class FormSpecType {
        
        public int formspecid;
        
        public string formname;
        
        public int empsperform;
        
        public string type;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class CompanyFormInfo {
        
        public int maxemps;
        
        public int compid;
        
        public int formgroupid;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public enum EFileType {
        
        FTP,
        
        Email,
        
        BBS,
        
        EFT,
        
        Website,
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class SpecField {
        
        public string Jurisdiction;
        
        public string MagMediaType;
        
        public int Length;
        
        public string FieldName;
        
        public string Description;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class SpecType {
        
        public int specID;
        
        public string jurisdiction;
        
        public string magmediaType;
        
        public string filename;
        
        public string formname;
        
        public string description;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class WageFilerErrorType {
        
        public int ErrorTypeID;
        
        public string ErrorType;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class WageFilerError {
        
        public int ErrorTypeID;
        
        public int ErrorCode;
        
        public string Message;
        
        public string Action;
    }
    
    [XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class WageFilerStatus {
        
        public string Status;
        
        public string Description;
    }
}
