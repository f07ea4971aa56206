using System;
using System.Windows.Forms;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// E-files W-2 returns to the SSA's Business Services Online, whose address is the
	/// "Syvetix.InternetFilers.BSO" setting.
	/// </summary>
	public class BSOInternetFiler : InternetFiler
	{
		public BSOInternetFiler(DateTime repdate, Label status, ProgressBar cur, ProgressBar total) : base(repdate, status, cur)
		{
		}

		public void UploadFile(string path, bool test)
		{
			Upload("Syvetix.InternetFilers.BSO", path, test);
		}
	}
}
