using System;
using System.Security.Cryptography;
using System.Text;

namespace Syvetix.StandAloneFiler
{
	class GoWebUtils
	{
        /// <summary>
        /// Output is the Base64 text of the TripleDES ciphertext. DecryptMessage with the same
        /// password reverses it.
        /// </summary>
        public static string EncryptMessage(string message, string password)
        {
            UTF8Encoding ae = new UTF8Encoding();
	
			// Derive the key from the password with an MD5 hash, then take
			// the first 24 bytes needed to make the 192-bit keysize of the TripleDES
			// service provider class.
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] inputBytes = md5.ComputeHash(ae.GetBytes(password));
	
			byte[] key = new byte[24];
			// MD5 yields 16 bytes, so the key is hash bytes 0-15 followed by bytes 0-7 again. For
			// hash bytes h0..h15 the key is h0..h15,h0..h7, which makes the third 8-byte block
			// equal the first.
			for (int i = 0; i < 16; ++i)
				key[i] = inputBytes[i];
			for (int i = 0; i < 8; ++i)
				key[16+i] = inputBytes[i];
	
			TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
			tdes.KeySize = 192;
			tdes.Key = key;
			tdes.Mode=CipherMode.ECB;
			tdes.Padding=PaddingMode.PKCS7;

			byte[] textToEncrypt;
			byte[] encryptedMessage;
			try
			{
				textToEncrypt = ae.GetBytes(message);
				ICryptoTransform encryptZeTextor = tdes.CreateEncryptor();
				encryptedMessage = encryptZeTextor.TransformFinalBlock(textToEncrypt, 0, textToEncrypt.Length);
			}
			finally
			{
				// Runs even when the transform throws, so the key material is cleared on both
				// paths.
				tdes.Clear();
				md5.Clear();
			}

			return Convert.ToBase64String(encryptedMessage);
		}

		public static string DecryptMessage(string message, string password)
		{
			// A '+' that went through form or URL decoding comes back as a space. FromBase64String
			// skips spaces as whitespace, so without this the ciphertext would come out short.
			message = message.Replace(' ', '+');

			UTF8Encoding ae = new UTF8Encoding();

			// Derive the key from the password with an MD5 hash, then take
			// the first 24 bytes needed to make the 192-bit keysize of the TripleDES
			// service provider class.
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] inputBytes = md5.ComputeHash(ae.GetBytes(password));
	
			byte[] key = new byte[24];
			for (int i = 0; i < 16; ++i)
				key[i] = inputBytes[i];
			for (int i = 0; i < 8; ++i)
				key[16+i] = inputBytes[i];

			
			TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
			tdes.KeySize = 192;
			tdes.Key = key;
			tdes.Mode=CipherMode.ECB;
			tdes.Padding=PaddingMode.PKCS7;

			byte[] encryptedMessage;
			byte[] decryptedMessage;

			try
			{
				encryptedMessage = Convert.FromBase64String(message);

				ICryptoTransform delicryptor = tdes.CreateDecryptor();

				// A wrong password or altered text usually fails the PKCS7 padding check and
				// throws here. There is no catch, so the exception reaches the caller.
				decryptedMessage = delicryptor.TransformFinalBlock(encryptedMessage, 0, encryptedMessage.Length);
			}
			finally
			{
				tdes.Clear();
				md5.Clear();
			}

			return ae.GetString(decryptedMessage);
		}

    }
}
