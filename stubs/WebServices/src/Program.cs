// Stand-in for the vendor's web services, which are not available: it hosts the GALVADOR e-file
// service (WCF, basicHttpBinding, the contract of GALVADORWebServiceSpace) and the PeldaRel service (SOAP, the
// contract of TalveNix.PeldaRelSpace), the online forms service DMFService (SOAP) and the registration service (JSON) on 127.0.0.1, at the addresses in its app.config. Only the operations the
// project calls answer, computed from the tables under data/. It runs until it is stopped.
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;

namespace Syvetix.Stubs.WebServices
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var galvador = Host(typeof(GALVADORService), typeof(IGALVADORService), "GALVADORAddress");
            var peldaRel = Host(typeof(PeldaRelService), typeof(IPeldaRelService), "PeldaRelAddress");
            var dmf = Host(typeof(DMFService), typeof(IDMFService), "DMFServiceAddress");
            var magNET = Host(typeof(MagNETService), typeof(IMagNETService), "MagNETAddress");
            AgencyUpload.Start(ConfigurationManager.AppSettings["AgencyUploadAddress"]);
            Console.WriteLine("state folder " + State.Folder);
            RegistrationService.Start(ConfigurationManager.AppSettings["RegistrationAddress"]);
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
        }

        private static ServiceHost Host(Type service, Type contract, string addressKey)
        {
            var binding = new BasicHttpBinding();
            binding.HostNameComparisonMode = HostNameComparisonMode.Exact;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, binding, ConfigurationManager.AppSettings[addressKey]);
            host.Open();
            return host;
        }
    }
}
