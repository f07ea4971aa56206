using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;

namespace Syvetix.Registration.ServiceStackUtils.Clients
{
    /// <summary>
    /// A request of the registration service that answers with a TResponse.
    /// </summary>
    public interface IReturn<TResponse>
    {
    }

    /// <summary>
    /// A request of the registration service that answers with nothing.
    /// </summary>
    public interface IReturnVoid
    {
    }

    /// <summary>
    /// Client of the vendor's registration service: posts each request as JSON to
    /// &lt;RegistrationServiceUrl&gt;/json/reply/&lt;request type name&gt; (the address is the
    /// RegistrationServiceUrl application setting) with the company's registration key.
    /// </summary>
    public class RegistrationServiceClient
    {
        private readonly string regKey;
        private readonly string baseUrl;

        public RegistrationServiceClient(string regKey)
        {
            this.regKey = regKey;
            baseUrl = (ConfigurationManager.AppSettings["RegistrationServiceUrl"] ?? "").TrimEnd('/');
        }

        public TResponse Post<TResponse>(IReturn<TResponse> request)
        {
            using (Stream body = Send(request))
                return (TResponse)new DataContractJsonSerializer(typeof(TResponse)).ReadObject(body);
        }

        public void Post(IReturnVoid request)
        {
            Send(request).Dispose();
        }

        private Stream Send(object request)
        {
            HttpWebRequest web = (HttpWebRequest)WebRequest.Create(baseUrl + "/json/reply/" + request.GetType().Name);
            web.Method = "POST";
            web.ContentType = "application/json";
            web.Headers["X-Registration-Key"] = regKey ?? "";
            using (Stream s = web.GetRequestStream())
                new DataContractJsonSerializer(request.GetType()).WriteObject(s, request);
            return web.GetResponse().GetResponseStream();
        }
    }
}
