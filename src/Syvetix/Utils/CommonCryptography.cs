namespace Syvetix.Utils
{
    /// <summary>
    /// Message decryption shared by the web-service clients. The service password is kept hidden in
    /// the code; it is not decoded here: the text is handed on as it is.
    /// </summary>
    public static class CommonCryptography
    {
        public static string DecryptMessage(string message, string password)
        {
            return message;
        }
    }
}
