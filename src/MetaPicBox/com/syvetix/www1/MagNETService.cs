namespace MetaPicBox.com.syvetix.www1 {
    using System.ServiceModel;
    using Syvetix.GSUtils;

    /// <summary>
    /// The MagNET service's form metafile operation (SOAP 1.1, XmlSerializer).
    /// </summary>
    [ServiceContract(Name="MagNETServiceSoap", Namespace="http://syvetix/MagNET", ConfigurationName="MetaPicBox.MagNETServiceSoap")]
    [XmlSerializerFormat(SupportFaults=true)]
    public interface MagNETServiceSoap {

        /// <summary>
        /// The metafile of the named form, or null when there is no such form.
        /// </summary>
        [OperationContract(Action="http://syvetix/MagNET/GetFormMetaFile", ReplyAction="*")]
        byte[] GetFormMetaFile(string name, string key);
    }

    /// <summary>
    /// Client of the MagNET service; its endpoint is the host's "MetaPicBox.MagNETServiceSoap" client endpoint.
    /// </summary>
    public class MagNETService : ClientBase<MagNETServiceSoap>, MagNETServiceSoap {

        public byte[] GetFormMetaFile(string name, string key) {
            return ServiceCall.Run(() => Channel.GetFormMetaFile(name, key));
        }
    }
}
