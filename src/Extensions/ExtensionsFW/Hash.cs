using System.Security.Cryptography;
using System.Text;

namespace Extensions.ExtensionsFW
{
    public static class Hash
    {
        /// <summary>
        /// SHA-512 of the UTF-8 bytes of text, as lowercase hex.
        /// </summary>
        public static string SHA512_Encode(string text)
        {
            return System.Convert.ToHexStringLower(SHA512.HashData(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>
        /// The UTF-8 text that base64 holds.
        /// </summary>
        public static string Base64_Decode(string base64)
        {
            return Encoding.UTF8.GetString(System.Convert.FromBase64String(base64));
        }
    }
}
