namespace Syvetix.InternetFilers.com.syvetix.www {
    using System.Xml.Serialization;

    /// <summary>
    /// One e-file submission as the PeldaRel service logs it: who sent it, for which company
    /// and period, the source data (GSFFile) and the file sent (ReturnFile).
    /// </summary>
    [XmlType(Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public class EFileInfo {
        public string CompanyName;
        public string ContactEmail;
        public string ContactName;
        public string ContactPhone;
        public bool SendTest;
        public int CompanyID;
        public System.DateTime ReportingPeriod;
        public string TaxType;
        public string EFileID;
        [XmlElement(DataType="base64Binary")]
        public byte[] GSFFile;
        [XmlElement(DataType="base64Binary")]
        public byte[] ReturnFile;
    }
}
