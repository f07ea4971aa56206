using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Syvetix.SolEFileWizard.DMFWSS
{
	/// <summary>
	/// Web-service proxy of the online forms service (DMFService, SOAP 1.1), which keeps W-2
	/// forms data for the company's online account. Its address is the DMFServiceUrl setting.
	/// </summary>
	[WebServiceBinding(Name = "DMFServiceSoap", Namespace = DMFService.Ns)]
	public class DMFService : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.syvetix.com/webservices/dmf/";

		// Read before the first client is made: under Mono the base constructor loads the web
		// services configuration, after which the application settings read as empty.
		private static readonly string url = ConfigurationManager.AppSettings["DMFServiceUrl"];

		public DMFService()
		{
			Url = url;
		}

		/// <summary>Stores the (compressed) forms data; returns the access key of the stored file.</summary>
		[SoapDocumentMethod(Ns + "UploadFormsData", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string UploadFormsData(string key, byte[] data)
		{
			return (string)Invoke("UploadFormsData", new object[] { key, data })[0];
		}

		/// <summary>The online account's id of the parent company's child company with this id and name (made when new).</summary>
		[SoapDocumentMethod(Ns + "GetChildCompanyId", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public int GetChildCompanyId(string key, int parentCompanyId, string theirId, string theirCompanyName, string ein)
		{
			return (int)Invoke("GetChildCompanyId", new object[] { key, parentCompanyId, theirId, theirCompanyName, ein })[0];
		}

		/// <summary>Starts importing the uploaded file into the child company's forms; returns the import's id.</summary>
		[SoapDocumentMethod(Ns + "StartFormsImport", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public int StartFormsImport(string key, int parentCompanyId, int childCompanyId, int year, string formType, int formsetToReplace, int formsetToAppend, string accessKey, string format, bool sendEmail)
		{
			return (int)Invoke("StartFormsImport", new object[] { key, parentCompanyId, childCompanyId, year, formType, formsetToReplace, formsetToAppend, accessKey, format, sendEmail })[0];
		}
	}
}
