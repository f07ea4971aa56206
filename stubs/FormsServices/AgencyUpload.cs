// Stand-in for the agencies' upload sites (the IRS FIRE system for 1099s, the SSA's Business
// Services Online for W-2s): it keeps each uploaded file and answers with the id it gave it.
using System;
using System.IO;

namespace FormsServices
{
	public class AgencyUpload
	{
		public static string Handle(string agency, string name, bool test, byte[] file, string state)
		{
			string dir = Path.Combine(state, agency);
			Directory.CreateDirectory(dir);
			string id = agency + (test ? "-TEST-" : "-") + (Directory.GetFiles(dir).Length + 1).ToString("D5");
			File.WriteAllBytes(Path.Combine(dir, id + "-" + Path.GetFileName(name)), file);
			return id;
		}
	}
}
