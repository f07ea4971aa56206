namespace IFiler.com.syvetix.www {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the MagNET service for the AutoMail operations. The address comes from the
    /// "IFiler.com.syvetix.www.MagNETService" setting.
    /// </summary>
    [WebServiceBinding(Name="MagNETServiceSoap", Namespace="http://syvetix/MagNET")]
    public class MagNETService : SoapHttpClientProtocol {

        public MagNETService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["IFiler.com.syvetix.www.MagNETService"];
            if (urlSetting != null)
                this.Url = urlSetting;
            else
                this.Url = "http://www.syvetix.com/MagNET/MagNETService.asmx";
        }

        /// <summary>
        /// How many forms of the spec the company may AutoMail; -1 when it is not registered.
        /// </summary>
        [SoapDocumentMethod("http://syvetix/MagNET/NumAuthForAutoMail", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET")]
        public int NumAuthForAutoMail(int specid, int compid) {
            return (int)this.Invoke("NumAuthForAutoMail", new object[] { specid, compid })[0];
        }

        [SoapDocumentMethod("http://syvetix/MagNET/SubmitFormsLiteActionFile", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET")]
        public void SubmitFormsLiteActionFile(string action, [System.Xml.Serialization.XmlElement(DataType="base64Binary")] byte[] file, string company, string contact, string phone, string email, bool isExternal) {
            this.Invoke("SubmitFormsLiteActionFile", new object[] { action, file, company, contact, phone, email, isExternal });
        }
    }
}
