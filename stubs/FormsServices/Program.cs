// Stand-in for the vendor's services that the forms filers and MetaBox call, on 127.0.0.1:
//   /MagNET.asmx      MagNET (MagNET.cs)
//   /PeldaRel.asmx    PeldaRel's e-file operations (PeldaRelEFile.cs)
//   /FIRE, /BSO       the agencies' upload sites (AgencyUpload.cs)
// Usage: FormsServices.exe <port> <state folder>
using System;
using System.IO;
using System.Net;
using System.Text;

namespace FormsServices
{
	public class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8790;
			string state = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "FormsServices");
			Directory.CreateDirectory(state);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("FormsServices on 127.0.0.1:" + port + ", state in " + state);
			while (true)
			{
				HttpListenerContext ctx = listener.GetContext();
				string answer = null;
				int status = 200;
				try
				{
					byte[] body;
					using (MemoryStream ms = new MemoryStream())
					{
						ctx.Request.InputStream.CopyTo(ms);
						body = ms.ToArray();
					}
					string path = ctx.Request.Url.AbsolutePath;
					if (path == "/FIRE" || path == "/BSO")
					{
						answer = AgencyUpload.Handle(path.Substring(1), ctx.Request.QueryString["name"] ?? "upload", ctx.Request.QueryString["test"] == "True", body, state);
						ctx.Response.ContentType = "text/plain";
					}
					else
					{
						Soap call = new Soap(Encoding.UTF8.GetString(body));
						answer = path == "/MagNET.asmx" ? MagNET.Handle(call, state) : PeldaRelEFile.Handle(call, state);
						if (answer == null)
							throw new Exception("No such operation: " + call.Operation);
						ctx.Response.ContentType = "text/xml; charset=utf-8";
					}
				}
				catch (Exception e)
				{
					status = 500;
					answer = Soap.Fault(e.Message);
					ctx.Response.ContentType = "text/xml; charset=utf-8";
				}
				Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " " + status);
				byte[] data = Encoding.UTF8.GetBytes(answer);
				ctx.Response.StatusCode = status;
				ctx.Response.ContentLength64 = data.Length;
				ctx.Response.OutputStream.Write(data, 0, data.Length);
				ctx.Response.Close();
			}
		}
	}
}
