/*
 * Adds the submission members to the EFileInfo partial class that DataTypes declares empty under
 * the service's XML namespace. The compiler merges the two parts, so every operation that sends or
 * returns EFileInfo carries these properties, with the two byte arrays as base64.
 */
namespace TalveNix.PeldaRelSpace {

    // The members of the e-file submission that the internet filers send.
    public partial class EFileInfo {
        public string CompanyName { get; set; }
        public string ContactEmail { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public bool SendTest { get; set; }
        public int CompanyID { get; set; }
        public System.DateTime ReportingPeriod { get; set; }
        public string TaxType { get; set; }
        public string EFileID { get; set; }
        public byte[] GSFFile { get; set; }
        public byte[] ReturnFile { get; set; }
    }
}
