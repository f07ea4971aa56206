// Stand-in for the e-file operations of the vendor's PeldaRel service: the submission log with
// its duplicate check, and the 94x returns the vendor transmits. Everything received is kept in
// the state folder; efile-submissions.txt holds one line per logged submission.
using System;
using System.IO;
using System.Xml;

namespace FormsServices
{
	public class PeldaRelEFile
	{
		public static string Handle(Soap call, string state)
		{
			string log = Path.Combine(state, "efile-submissions.txt");
			XmlElement info = call.Arg("einfo");
			switch (call.Operation)
			{
				case "GetEmptyEFileInfo":
					return call.Answer("");
				case "GetLastEFileSubmission":
					DateTime last = DateTime.MaxValue;
					string key = Key(call, info);
					if (File.Exists(log))
						foreach (string line in File.ReadAllLines(log))
						{
							string[] f = line.Split('|');
							if (f[0] == key)
								last = XmlConvert.ToDateTime(f[1], XmlDateTimeSerializationMode.Unspecified);
						}
					return call.Answer(XmlConvert.ToString(last, XmlDateTimeSerializationMode.Unspecified));
				case "StoreEFileSubmission":
					string id = call.Text(info, "EFileID") ?? "";
					Save(state, "submissions", Key(call, info).Replace('/', '-') + "-" + DateTime.Now.Ticks, call.Text(info, "ReturnFile"));
					File.AppendAllText(log, Key(call, info) + "|" + XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Unspecified)
						+ "|" + id + "|" + call.Text(info, "CompanyName") + "|" + call.Text(info, "ContactName") + "|" + call.Text(info, "ContactEmail")
						+ "|" + call.Text(info, "SendTest") + Environment.NewLine);
					return call.Answer(null);
				case "Upload94xSubmission":
					int n = Directory.Exists(Path.Combine(state, "94x")) ? Directory.GetFiles(Path.Combine(state, "94x")).Length + 1 : 1;
					Save(state, "94x", n.ToString(), call.Text(info, "ReturnFile"));
					return call.Answer(n.ToString());
			}
			return null;
		}

		// A return is the same filing when tax type, company and reporting period agree.
		private static string Key(Soap call, XmlElement info)
		{
			DateTime period = XmlConvert.ToDateTime(call.Text(info, "ReportingPeriod"), XmlDateTimeSerializationMode.Unspecified);
			return call.Text(info, "TaxType") + "/" + call.Text(info, "CompanyID") + "/" + period.ToString("yyyy-MM-dd");
		}

		private static void Save(string state, string folder, string name, string base64)
		{
			Directory.CreateDirectory(Path.Combine(state, folder));
			File.WriteAllBytes(Path.Combine(state, folder, name), base64 == null ? new byte[0] : Convert.FromBase64String(base64));
		}
	}
}
