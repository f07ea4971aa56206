namespace IFiler.com.syvetix.www {
    using System.ServiceModel;
    using Syvetix.GSUtils;

    /// <summary>
    /// The MagNET service's AutoMail operations (SOAP 1.1, XmlSerializer).
    /// </summary>
    [ServiceContract(Name="MagNETServiceSoap", Namespace="http://syvetix/MagNET", ConfigurationName="IFiler.MagNETServiceSoap")]
    [XmlSerializerFormat(SupportFaults=true)]
    public interface MagNETServiceSoap {

        /// <summary>
        /// How many forms of the spec the company may AutoMail; -1 when it is not registered.
        /// </summary>
        [OperationContract(Action="http://syvetix/MagNET/NumAuthForAutoMail", ReplyAction="*")]
        int NumAuthForAutoMail(int specid, int compid);

        [OperationContract(Action="http://syvetix/MagNET/SubmitFormsLiteActionFile", ReplyAction="*")]
        void SubmitFormsLiteActionFile(string action, byte[] file, string company, string contact, string phone, string email, bool isExternal);
    }

    /// <summary>
    /// Client of the MagNET service; its endpoint is the host's "IFiler.MagNETServiceSoap" client endpoint.
    /// </summary>
    public class MagNETService : ClientBase<MagNETServiceSoap>, MagNETServiceSoap {

        public int NumAuthForAutoMail(int specid, int compid) {
            return ServiceCall.Run(() => Channel.NumAuthForAutoMail(specid, compid));
        }

        public void SubmitFormsLiteActionFile(string action, byte[] file, string company, string contact, string phone, string email, bool isExternal) {
            ServiceCall.Run(() => Channel.SubmitFormsLiteActionFile(action, file, company, contact, phone, email, isExternal));
        }
    }
}
