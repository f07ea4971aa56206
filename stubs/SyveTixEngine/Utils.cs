// Stand-in for the legacy SyveTix file-encryption helpers that MetaBox uses for its metafile
// cache: AES with a key made from the key string. It reads only what it wrote itself; it is not
// the vendor's scheme and opens no file of the product.
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SyveTix
{
	public partial class Utils
	{
		public static byte[] EncryptBytes(byte[] data, string key)
		{
			using (Aes aes = MakeAes(key))
			using (ICryptoTransform t = aes.CreateEncryptor())
				return t.TransformFinalBlock(data, 0, data.Length);
		}

		public static byte[] DecryptToBytes(string path, string key)
		{
			byte[] data = File.ReadAllBytes(path);
			using (Aes aes = MakeAes(key))
			using (ICryptoTransform t = aes.CreateDecryptor())
				return t.TransformFinalBlock(data, 0, data.Length);
		}

		private static Aes MakeAes(string key)
		{
			Aes aes = Aes.Create();
			using (SHA256 sha = SHA256.Create())
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
			aes.IV = new byte[16];
			return aes;
		}
	}
}
