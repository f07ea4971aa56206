// Stand-in for Syvetix.FileBuilder.Builder94x, the 940/941 e-file builder, which is not in the
// tree. This plain replacement writes the form data it is given unchanged as the e-file; it
// builds no IRS 94x format.
using System.IO;

namespace Syvetix.FileBuilder
{
	public enum Type94x { F940, F941, f940 = F940, f94x = F941 }

	public partial class Builder94x
	{
		// The spec ids of the 940 and 941 filers.
		public const int Form940 = 430;
		public const int Form941 = 404;

		/// <summary>
		/// Builds the e-file for the form data in gsf and returns its path.
		/// </summary>
		public static string BuildFromGSF(string gsf, Type94x type, bool test)
		{
			string output = Path.ChangeExtension(gsf, type == Type94x.F940 ? ".940" : ".941");
			File.Copy(gsf, output, true);
			return output;
		}
	}
}
