namespace Syvetix.InternetFilers.com.syvetix.www {

    /// <summary>
    /// One e-file submission as the PeldaRel service logs it: who sent it, for which company
    /// and period, the source data (GSFFile) and the file sent (ReturnFile).
    /// </summary>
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
        public byte[] GSFFile;
        public byte[] ReturnFile;

        /// <summary>
        /// The same submission as the service's data type.
        /// </summary>
        public TalveNix.PeldaRelSpace.EFileInfo ToService() {
            TalveNix.PeldaRelSpace.EFileInfo e = new TalveNix.PeldaRelSpace.EFileInfo();
            e.CompanyName = CompanyName;
            e.ContactEmail = ContactEmail;
            e.ContactName = ContactName;
            e.ContactPhone = ContactPhone;
            e.SendTest = SendTest;
            e.CompanyID = CompanyID;
            e.ReportingPeriod = ReportingPeriod;
            e.TaxType = TaxType;
            e.EFileID = EFileID;
            e.GSFFile = GSFFile;
            e.ReturnFile = ReturnFile;
            return e;
        }
    }
}
