using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Syvetix.InternetFilers.com.syvetix.www;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// What every internet filer shares: the duplicate check and the submission log kept by the
	/// PeldaRel service, and an upload of the e-file to an agency's site with progress shown.
	/// </summary>
	public abstract class InternetFiler : IDisposable
	{
		protected const string ServiceKey = "InternetFilers";

		protected PeldaRel ws = new PeldaRel();
		protected DateTime repdate;
		private Label status;
		private ProgressBar cur;
		private string efileID;

		protected InternetFiler(DateTime repdate, Label status, ProgressBar cur)
		{
			this.repdate = repdate;
			this.status = status;
			this.cur = cur;
		}

		/// <summary>
		/// The date this EIN, tax type and reporting period was last e-filed, or DateTime.MaxValue
		/// when it never was.
		/// </summary>
		public DateTime LastSubmitted(EFileInfo info)
		{
			return ws.GetLastEFileSubmission(ServiceKey, info.ToService());
		}

		public virtual void LogSubmission(EFileInfo info)
		{
			ws.StoreEFileSubmission(ServiceKey, info.ToService());
		}

		/// <summary>
		/// The id the agency's site gave the last uploaded file.
		/// </summary>
		public string EFileID
		{
			get { return efileID; }
		}

		/// <summary>
		/// Posts the file to the address in the named setting; the site answers with the id it
		/// gave the file. A time-out or a refused connection throws WebException.
		/// </summary>
		protected void Upload(string setting, string path, bool test)
		{
			string url = System.Configuration.ConfigurationManager.AppSettings[setting];
			if (url == null)
				throw new WebException("No address is set for " + setting + ".");
			byte[] data = File.ReadAllBytes(path);
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url + "?test=" + test + "&name=" + Uri.EscapeDataString(Path.GetFileName(path)));
			req.Method = "POST";
			req.ContentType = "application/octet-stream";
			req.ContentLength = data.Length;
			req.Timeout = 60000;
			Show("Uploading " + Path.GetFileName(path), 0, data.Length);
			using (Stream s = req.GetRequestStream())
			{
				for (int done = 0; done < data.Length; done += 4096)
				{
					int n = Math.Min(4096, data.Length - done);
					s.Write(data, done, n);
					Show("Uploading " + Path.GetFileName(path), done + n, data.Length);
				}
			}
			using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
			using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
				efileID = sr.ReadToEnd().Trim();
			Show("Upload complete", data.Length, data.Length);
		}

		private void Show(string text, int value, int max)
		{
			if (status != null)
				status.Text = text;
			if (cur != null)
			{
				cur.Maximum = Math.Max(max, 1);
				cur.Value = Math.Min(value, cur.Maximum);
			}
			Application.DoEvents();
		}

		public void Dispose()
		{
			ws.Close();
		}
	}
}
