// Stand-in for the legacy SyveTix engine's compression helper that the Dynamics SL wizard uses for
// its support snapshot: the bytes compressed with gzip.
using System.IO;
using System.IO.Compression;

namespace SyveTix
{
	public partial class Utils
	{
		public static byte[] CompressToBytes(byte[] data)
		{
			MemoryStream ms = new MemoryStream();
			using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
				gz.Write(data, 0, data.Length);
			return ms.ToArray();
		}
	}
}
