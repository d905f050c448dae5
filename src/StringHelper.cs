/*
 * Provides string helpers: cutting text between two ordinal markers, splitting on a whole-string
 * separator, and decrypting a base64 RSA value with a key pair from a named container.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string GetBetween(string text, string start, string end)
        {
            var from = text.IndexOf(start, StringComparison.Ordinal);
            // A missing start marker yields an empty string rather than an exception.
            if (from < 0) return "";
            from += start.Length;
            // The end search starts after the start marker; for "a+8412Ҷb" with "+84" and "Ҷ",
            // from is 4 and to is 6, giving "12".
            var to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        // The stored value is the base64 of RSA-encrypted UTF-8 text; the key pair lives in the named key container.
        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
            {
                // The false flag selects PKCS#1 v1.5 padding, so encryption must use the same
                // padding.
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
            }
        }
    }
}
