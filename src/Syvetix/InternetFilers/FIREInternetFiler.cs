using System;
using System.Windows.Forms;

namespace Syvetix.InternetFilers
{
	/// <summary>
	/// E-files 1099 returns to the IRS FIRE system, whose address is the
	/// "Syvetix.InternetFilers.FIRE" setting.
	/// </summary>
	public class FIREInternetFiler : InternetFiler
	{
		public FIREInternetFiler(DateTime repdate, Label status, ProgressBar cur, ProgressBar total) : base(repdate, status, cur)
		{
		}

		public void UploadFile(string path, bool test)
		{
			Upload("Syvetix.InternetFilers.FIRE", path, test);
		}
	}
}
