using System;

namespace Syvetix.Registration
{
    /// <summary>
    /// The registration of the company using the program: its account with the vendor
    /// (ParentCompanyID, RegistrationKey) and the company it files for.
    /// </summary>
    [Serializable]
    public class RegistrationInfo
    {
        public int ParentCompanyID { get; set; }
        public string RegistrationKey { get; set; }
        public string CompanyName { get; set; }
        public string TheirCompanyName { get; set; }
        public string TheirID { get; set; }
        public AccountingPackage AccountingPackage { get; set; }
    }

    /// <summary>
    /// The accounting program the data comes from.
    /// </summary>
    [Serializable]
    public class AccountingPackage
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// The registration as older builds stored it in a filing's fi.dat; read back from history only.
    /// </summary>
    [Serializable]
    public class OldRegistrationInfo
    {
        public int ParentCompanyID;
        public string RegistrationKey;
        public string CompanyName;
    }
}
