namespace Form_1099_Filer.com.syvetix.www {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class FormSpecType {
        
        /// <remarks/>
        public int formspecid;
        
        /// <remarks/>
        public string formname;
        
        /// <remarks/>
        public int empsperform;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class SerFileInfo {
        
        /// <remarks/>
        public string filename;
        
        /// <remarks/>
        public int filemaj;
        
        /// <remarks/>
        public int filemin;
        
        /// <remarks/>
        public int filebuild;
        
        /// <remarks/>
        public int filepriv;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class MagiStatus {
        
        /// <remarks/>
        public string message;
        
        /// <remarks/>
        public bool successful;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class need {
        
        /// <remarks/>
        public string name;
        
        /// <remarks/>
        public object Value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public enum EFileReturnType {
        
        /// <remarks/>
        _941,
        
        /// <remarks/>
        _1099,
        
        /// <remarks/>
        W2,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class AltMethodInfo {
        
        /// <remarks/>
        public EFileType Type;
        
        /// <remarks/>
        public object[] needs;
        
        /// <remarks/>
        public string desc;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public enum EFileType {
        
        /// <remarks/>
        FTP,
        
        /// <remarks/>
        Email,
        
        /// <remarks/>
        BBS,
        
        /// <remarks/>
        EFT,
        
        /// <remarks/>
        Website,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class TransmitterInfo {
        
        /// <remarks/>
        public int SpecId;
        
        /// <remarks/>
        public string Name1;
        
        /// <remarks/>
        public string Name2;
        
        /// <remarks/>
        public string Name3;
        
        /// <remarks/>
        public string Contact;
        
        /// <remarks/>
        public string Address1;
        
        /// <remarks/>
        public string Address2;
        
        /// <remarks/>
        public string City;
        
        /// <remarks/>
        public string State;
        
        /// <remarks/>
        public string Zip;
        
        /// <remarks/>
        public string Phone;
        
        /// <remarks/>
        public string Fax;
        
        /// <remarks/>
        public string WebAddress;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class CompanyFormInfo {
        
        /// <remarks/>
        public int maxemps;
        
        /// <remarks/>
        public int compid;
        
        /// <remarks/>
        public int formgroupid;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class SpecField {
        
        /// <remarks/>
        public string Jurisdiction;
        
        /// <remarks/>
        public string MagMediaType;
        
        /// <remarks/>
        public int Length;
        
        /// <remarks/>
        public string FieldName;
        
        /// <remarks/>
        public string Description;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class SpecType {
        
        /// <remarks/>
        public int specID;
        
        /// <remarks/>
        public string jurisdiction;
        
        /// <remarks/>
        public string magmediaType;
        
        /// <remarks/>
        public string filename;
        
        /// <remarks/>
        public string formname;
        
        /// <remarks/>
        public string description;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class WageFilerErrorType {
        
        /// <remarks/>
        public int ErrorTypeID;
        
        /// <remarks/>
        public string ErrorType;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class WageFilerError {
        
        /// <remarks/>
        public int ErrorTypeID;
        
        /// <remarks/>
        public int ErrorCode;
        
        /// <remarks/>
        public string Message;
        
        /// <remarks/>
        public string Action;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public class WageFilerStatus {
        
        /// <remarks/>
        public string Status;
        
        /// <remarks/>
        public string Description;
    }
}
