namespace Syvetix.InternetFilers.com.syvetix.www {
    using Syvetix.GSUtils;
    using TalveNix.PeldaRelSpace;

    /// <summary>
    /// The internet filers' client of the PeldaRel service: the service's own client (TalveNix.PeldaRelSpace), at
    /// the host's "PeldaRelSpace.PeldaRelSoap" client endpoint. The operations the filers call
    /// run through ServiceCall, as the filers call them on the dialogs' thread.
    /// </summary>
    public class PeldaRel : PeldaRelSoapClient {

        public new TalveNix.PeldaRelSpace.EFileInfo GetEmptyEFileInfo() {
            return ServiceCall.Run(() => base.GetEmptyEFileInfo());
        }

        public new System.DateTime GetLastEFileSubmission(string key, TalveNix.PeldaRelSpace.EFileInfo einfo) {
            return ServiceCall.Run(() => base.GetLastEFileSubmission(key, einfo));
        }

        public new void StoreEFileSubmission(string key, TalveNix.PeldaRelSpace.EFileInfo einfo) {
            ServiceCall.Run(() => base.StoreEFileSubmission(key, einfo));
        }

        public new int Upload94xSubmission(string key, TalveNix.PeldaRelSpace.EFileInfo einfo, string themedCompanyName, string themedSupportName) {
            return ServiceCall.Run(() => base.Upload94xSubmission(key, einfo, themedCompanyName, themedSupportName));
        }
    }
}
