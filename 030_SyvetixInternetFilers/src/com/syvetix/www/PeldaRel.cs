namespace Syvetix.InternetFilers.com.syvetix.www {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the PeldaRel service for the e-file operations the internet filers use.
    /// The address comes from the "Syvetix.InternetFilers.com.syvetix.www.PeldaRel" setting.
    /// </summary>
    [WebServiceBinding(Name="PeldaRelSoap", Namespace="http://www.syvetix.com/webservices/peldarel/")]
    public class PeldaRel : SoapHttpClientProtocol {

        public PeldaRel() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["Syvetix.InternetFilers.com.syvetix.www.PeldaRel"];
            if (urlSetting != null)
                this.Url = urlSetting;
            else
                this.Url = "http://www.syvetix.com/webservices/peldarel/PeldaRel.asmx";
        }

        [SoapDocumentMethod("http://www.syvetix.com/webservices/peldarel/GetEmptyEFileInfo", RequestNamespace="http://www.syvetix.com/webservices/peldarel/", ResponseNamespace="http://www.syvetix.com/webservices/peldarel/")]
        public EFileInfo GetEmptyEFileInfo() {
            return (EFileInfo)this.Invoke("GetEmptyEFileInfo", new object[0])[0];
        }

        [SoapDocumentMethod("http://www.syvetix.com/webservices/peldarel/GetLastEFileSubmission", RequestNamespace="http://www.syvetix.com/webservices/peldarel/", ResponseNamespace="http://www.syvetix.com/webservices/peldarel/")]
        public System.DateTime GetLastEFileSubmission(string key, EFileInfo einfo) {
            return (System.DateTime)this.Invoke("GetLastEFileSubmission", new object[] { key, einfo })[0];
        }

        [SoapDocumentMethod("http://www.syvetix.com/webservices/peldarel/StoreEFileSubmission", RequestNamespace="http://www.syvetix.com/webservices/peldarel/", ResponseNamespace="http://www.syvetix.com/webservices/peldarel/")]
        public void StoreEFileSubmission(string key, EFileInfo einfo) {
            this.Invoke("StoreEFileSubmission", new object[] { key, einfo });
        }

        [SoapDocumentMethod("http://www.syvetix.com/webservices/peldarel/Upload94xSubmission", RequestNamespace="http://www.syvetix.com/webservices/peldarel/", ResponseNamespace="http://www.syvetix.com/webservices/peldarel/")]
        public int Upload94xSubmission(string key, EFileInfo einfo, string themedCompanyName, string themedSupportName) {
            return (int)this.Invoke("Upload94xSubmission", new object[] { key, einfo, themedCompanyName, themedSupportName })[0];
        }
    }
}
