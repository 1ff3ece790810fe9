// Replacement for the maker's encryption library (Melmeza.MiracleService.Encrypt), which no
// registry serves. It holds only what the program calls: Decrypt(string, bool). The key text is
// this replacement's own, so passwords are made for it with the openssl command in the README.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Melmeza.MiracleService.Encrypt
{
    public class MS_Encrypt
    {
        private const string KeyText = "SelreTor-replacement-key";

        /// <summary>
        /// Decrypts Base64 text with TripleDES (ECB, PKCS7). The key is the MD5 hash of the key
        /// text when useHashing is true, else the key text's own bytes.
        /// </summary>
        public static string Decrypt(string cipherString, bool useHashing)
        {
            byte[] toDecrypt = Convert.FromBase64String(cipherString);
            byte[] key = Encoding.UTF8.GetBytes(KeyText);
            if (useHashing)
            {
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    key = md5.ComputeHash(key);
                }
            }
            using (var tdes = new TripleDESCryptoServiceProvider { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
            using (ICryptoTransform transform = tdes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(toDecrypt, 0, toDecrypt.Length));
            }
        }
    }
}
