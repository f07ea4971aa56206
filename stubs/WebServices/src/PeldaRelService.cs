// Part of the web-service stand-in: the PeldaRel service (SOAP 1.1, XmlSerializer). Its contract is
// the server side of PeldaRelSoap in 023. The licence and permission checks always refuse.
using System.ServiceModel;
using TalveNix.PeldaRelSpace;

namespace Syvetix.Stubs.WebServices
{
    [ServiceContract(Name = "PeldaRelSoap", Namespace = "http://www.syvetix.com/webservices/peldarel/")]
    [XmlSerializerFormat(SupportFaults = true)]
    public partial interface IPeldaRelService
    {
        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetAuthorizedSpecInfos", ReplyAction = "*")]
        SpecInfoWS[] GetAuthorizedSpecInfos(string key, string companyID);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/RequestSSNVerificationPermission", ReplyAction = "*")]
        bool RequestSSNVerificationPermission(string key, int companyid);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetCompanyAdvancedPassword", ReplyAction = "*")]
        string GetCompanyAdvancedPassword(string webkey, int parentcompanyid);
    }

    public partial class PeldaRelService : IPeldaRelService
    {
        public SpecInfoWS[] GetAuthorizedSpecInfos(string key, string companyID)
        {
            return new SpecInfoWS[0];
        }

        public bool RequestSSNVerificationPermission(string key, int companyid)
        {
            return false;
        }

        public string GetCompanyAdvancedPassword(string webkey, int parentcompanyid)
        {
            return null;
        }
    }
}
