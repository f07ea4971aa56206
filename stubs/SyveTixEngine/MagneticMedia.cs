// Stand-in for the legacy SyveTix magnetic-media engine, which turns a FormsLite FormSet into
// the file a processing center or agency takes. This plain replacement writes one line per form
// (its FormBox values, '~'-separated) after a transmitter line whose positions 16-20 hold the
// transmitter code, as a FIRE header does; it checks no agency format. It is not the vendor's
// engine and reads no licence key.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

namespace SyveTix
{
	public delegate void ProgressDelegate(string state, long cur, long total);

	public class MagneticMedia
	{
		/// <summary>
		/// Writes the file for the FormSet in xmlPath into outDir and returns its name; problems
		/// go to outDir\logName as three-line entries (context, Kind~Field~Message, position).
		/// </summary>
		public static string ProduceMM(string licKey, string product, string xmlPath, int specID, string outDir, string logName, ProgressDelegate progress)
		{
			string name = "MM" + specID + ".txt";
			StringBuilder log = new StringBuilder();
			ArrayList forms = new ArrayList();
			Hashtable common = new Hashtable();
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(xmlPath);
				foreach (XmlElement box in doc.GetElementsByTagName("CommonFormBox"))
					common[box.GetAttribute("BoxID")] = box.InnerText;
				XmlNodeList list = doc.GetElementsByTagName("Form");
				for (int i = 0; i < list.Count; i++)
				{
					if (progress != null)
						progress("Reading Forms", i, list.Count);
					StringBuilder line = new StringBuilder("B");
					foreach (XmlElement box in ((XmlElement)list[i]).GetElementsByTagName("FormBox"))
						line.Append("~" + box.GetAttribute("BoxID") + "=" + box.InnerText.Trim());
					forms.Add(line.ToString());
				}
				if (list.Count == 0)
					log.Append("General~File\r\nError~Form~The FormSet holds no forms\r\nForm 0\r\n");
			}
			catch (Exception e)
			{
				log.Append("General~File\r\nError~FormSet~" + e.Message.Replace("~", "-") + "\r\n" + xmlPath + "\r\n");
			}

			using (StreamWriter sw = new StreamWriter(Path.Combine(outDir, name), false, Encoding.ASCII))
			{
				string tin = ((string)common["TIN"] ?? "").Replace("-", "");
				sw.WriteLine("T" + ((string)common["Year"] ?? "").PadRight(4).Substring(0, 4) + " " + tin.PadRight(9).Substring(0, 9) + "     " + ((string)common["CompanyName"] ?? "").Trim());
				for (int i = 0; i < forms.Count; i++)
				{
					if (progress != null)
						progress("Writing File", i, forms.Count);
					sw.WriteLine(forms[i]);
				}
			}
			File.WriteAllText(Path.Combine(outDir, logName), log.ToString());
			return name;
		}
	}
}
