// Reading a document/literal SOAP 1.1 call and writing its answer, for the stand-in services.
using System;
using System.Text;
using System.Xml;

namespace FormsServices
{
	public class Soap
	{
		public XmlElement Call;
		public string Namespace;

		public Soap(string body)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(body);
			foreach (XmlNode n in doc.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].ChildNodes)
				if (n is XmlElement) { Call = (XmlElement)n; break; }
			Namespace = Call.NamespaceURI;
		}

		public string Operation { get { return Call.LocalName; } }

		public XmlElement Arg(string name)
		{
			return (XmlElement)Call.GetElementsByTagName(name, Namespace)[0];
		}

		public string Text(XmlElement parent, string name)
		{
			XmlNodeList l = parent.GetElementsByTagName(name, Namespace);
			return l.Count == 0 ? null : l[0].InnerText;
		}

		/// <summary>
		/// The answer to the call; result is the inner XML of the Result element, or null for a
		/// void operation.
		/// </summary>
		public string Answer(string result)
		{
			StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
			sb.Append("<" + Operation + "Response xmlns=\"" + Namespace + "\">");
			if (result != null)
				sb.Append("<" + Operation + "Result>" + result + "</" + Operation + "Result>");
			sb.Append("</" + Operation + "Response></soap:Body></soap:Envelope>");
			return sb.ToString();
		}

		public static string Fault(string message)
		{
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
				+ System.Security.SecurityElement.Escape(message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
		}
	}
}
