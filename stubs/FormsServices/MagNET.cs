// Stand-in for the vendor's MagNET service: the AutoMail authorization (which always refuses),
// the AutoMail upload, and the form metafiles, served from the MetaFiles folder.
using System;
using System.IO;

namespace FormsServices
{
	public class MagNET
	{
		public static string Handle(Soap call, string state)
		{
			switch (call.Operation)
			{
				case "NumAuthForAutoMail":
					// An authorization check: the stand-in registers nobody.
					return call.Answer("-1");
				case "SubmitFormsLiteActionFile":
					string dir = Path.Combine(state, "automail");
					Directory.CreateDirectory(dir);
					File.WriteAllBytes(Path.Combine(dir, DateTime.Now.Ticks + ".zip"), Convert.FromBase64String(call.Arg("file").InnerText));
					return call.Answer(null);
				case "GetFormMetaFile":
					string name = Path.GetFileName(call.Arg("name").InnerText);
					string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MetaFiles", name);
					if (!File.Exists(path))
						return call.Answer(null);
					return call.Answer(Convert.ToBase64String(File.ReadAllBytes(path)));
			}
			return null;
		}
	}
}
