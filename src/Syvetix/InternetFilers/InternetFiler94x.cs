using System;
using Syvetix.InternetFilers.com.syvetix.www;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// E-files 940 and 941 returns: Syvetix transmits them to the IRS, so logging a submission
	/// hands the return to the PeldaRel service and records it there.
	/// </summary>
	public class InternetFiler94x : InternetFiler
	{
		public InternetFiler94x(DateTime repdate) : base(repdate, null, null)
		{
		}

		public override void LogSubmission(EFileInfo info)
		{
			info.EFileID = ws.Upload94xSubmission(ServiceKey, info.ToService(), "Syvetix", "Syvetix support").ToString();
			base.LogSubmission(info);
		}
	}
}
