namespace MetaPicBox.com.syvetix.www1 {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the MagNET service for the form metafiles. The address comes from the
    /// "MetaPicBox.com.syvetix.www1.MagNETService" setting.
    /// </summary>
    [WebServiceBinding(Name="MagNETServiceSoap", Namespace="http://syvetix/MagNET")]
    public class MagNETService : SoapHttpClientProtocol {

        public MagNETService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["MetaPicBox.com.syvetix.www1.MagNETService"];
            if (urlSetting != null)
                this.Url = urlSetting;
            else
                this.Url = "http://www.syvetix.com/MagNET/MagNETService.asmx";
        }

        /// <summary>
        /// The metafile of the named form, or null when there is no such form.
        /// </summary>
        [SoapDocumentMethod("http://syvetix/MagNET/GetFormMetaFile", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET")]
        [return: System.Xml.Serialization.XmlElement(DataType="base64Binary")]
        public byte[] GetFormMetaFile(string name, string key) {
            return (byte[])this.Invoke("GetFormMetaFile", new object[] { name, key })[0];
        }
    }
}
