// Part of the web-service stand-in: the agencies' upload sites that the internet filers
// post e-files to, /FIRE (the IRS FIRE system, 1099s) and /BSO (the SSA's Business Services
// Online, W-2s). Each file is kept in the state folder and answered with the id it was given.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Syvetix.Stubs.WebServices
{
    public static class AgencyUpload
    {
        public static void Start(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        private static void Answer(HttpListenerContext ctx)
        {
            string agency = ctx.Request.Url.AbsolutePath.Trim('/');
            byte[] answer;
            if (ctx.Request.HttpMethod == "POST" && (agency == "FIRE" || agency == "BSO"))
            {
                MemoryStream file = new MemoryStream();
                ctx.Request.InputStream.CopyTo(file);
                string id = agency + (ctx.Request.QueryString["test"] == "True" ? "-TEST-" : "-") + (State.Count(agency) + 1).ToString("D5");
                State.Save(agency, id + "-" + Path.GetFileName(ctx.Request.QueryString["name"] ?? "upload"), file.ToArray());
                answer = Encoding.ASCII.GetBytes(id);
            }
            else
            {
                ctx.Response.StatusCode = 404;
                answer = new byte[0];
            }
            ctx.Response.ContentType = "text/plain";
            ctx.Response.OutputStream.Write(answer, 0, answer.Length);
            ctx.Response.Close();
        }
    }
}
