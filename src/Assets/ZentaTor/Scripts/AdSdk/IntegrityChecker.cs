using System.Security.Cryptography;
using System.Text;

namespace AdSdk
{
    /// <summary>Signs the tracker's requests: the MD5 of a text as lower-case hex.</summary>
    public static class IntegrityChecker
    {
        public static string HashToHexString(string text)
        {
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
            StringBuilder builder = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash)
            {
                builder.Append(b.ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
