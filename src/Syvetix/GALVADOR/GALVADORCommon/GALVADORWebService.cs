/*
 * Hands out a client for the GALVADORWebServiceSpace service, built from a fixed user name and a
 * password that is decrypted on demand, with the user name passed as the second decryption
 * argument.
 */
using Syvetix.Utils;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace Syvetix.GALVADOR.GALVADORCommon
{
    public class GALVADORWebService
    {
        static GALVADORWebServiceSpace.GALVADORWebServiceClient _client;
        public static GALVADORWebServiceSpace.GALVADORWebServiceClient Client
        {
            // Each read builds a new client and overwrites the static field, so callers get a
            // fresh instance every time and the field only holds the most recent one.
            get
            {
                _client = new GALVADORWebServiceSpace.GALVADORWebServiceClient(GALVADORWebServiceUsername, GALVADORWebServicePassword, false);
                return _client;
            }
        }

        static string GALVADORWebServiceUsername
        {
            get { return "GALVADORWebServiceClient"; }
        }

        static string GALVADORWebServicePassword
        {
            get
            {
                // Decryption runs again on every read of this property, once for each client
                // created.
                return CommonCryptography.DecryptMessage("ENCRYPTED_PASSWORD_PLACEHOLDER", GALVADORWebServiceUsername);
            }
        }
    }
}
