using Syvetix.Registration.ServiceStackUtils.Clients;

namespace Syvetix.Registration
{
    /// <summary>
    /// Asks for the registration (the vendor account, from the client's registration key) under
    /// which the company with the accounting package's id and name files.
    /// </summary>
    public class CompanyRegistrationRequest : IReturn<RegistrationInfo>
    {
        public string TheirID { get; set; }
        public string TheirCompanyName { get; set; }
    }
}
