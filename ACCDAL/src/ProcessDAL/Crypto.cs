/*
 * Provides two encrypt/decrypt pairs and an MD5 hex digest. EncryptText and DecryptText use DES
 * with the class's fixed key and IV and carry the ciphertext as Base64, so DecryptText reverses
 * only output from EncryptText. The AES pair derives both its key and IV from a pass phrase, which
 * defaults to the lowercased DalValue resource, so data decrypts only under the same pass phrase
 * it was encrypted with. On failure, the encrypt methods rethrow, DecryptText returns "" and
 * AESDecryptByteArray returns null.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;


namespace ACCDAL.ProcessDAL
{
    public class Crypto
    {

        /// <summary>
        /// Both DES methods share this key and IV; changing either makes text encrypted earlier
        /// fail to decrypt.
        /// </summary>
        private const string sKey = "KEY_PLACEHOLDER";
        private static byte[] IV = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        public static string EncryptText(string s)
        {
            try
            {
                // Substring(0, 8) needs sKey to be at least eight characters long; the key and
                // plaintext bytes both come from the system default code page, so text must
                // round-trip through that code page.
                byte[] key = System.Text.Encoding.Default.GetBytes(sKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(s);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded final 8-byte block: 5 input bytes become 8
                // bytes (12 Base64 characters), and 8 input bytes become 16.
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public static string DecryptText(string s)
        {
            try
            {
                byte[] key = System.Text.Encoding.Default.GetBytes(sKey.Substring(0, 8));
                byte[] inputByteArray = new byte[s.Length];
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Input that is not valid Base64 throws here and is caught below.
                inputByteArray = Convert.FromBase64String(s);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return System.Text.Encoding.Default.GetString(ms.ToArray());
            }
            catch (Exception)
            {
                // Any failure, including bad Base64, a different key or bad padding, returns "",
                // which is the same result as decrypting an encrypted empty string.
                return "";
            }
        }

        public static byte[] AESEncryptByteArray(byte[] dataByteArray, string passKey = "")
        {   
            if (string.IsNullOrEmpty(passKey))
            {
                // The default is lowercased, so the decrypt path must default the same way to
                // reach the same key.
                passKey = ACCDAL.Properties.Resources.DalValue.ToLower();
            }

            try
            {
                byte[] byteResult;
                AesCryptoServiceProvider aesCSP = new AesCryptoServiceProvider();
                MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
                SHA256CryptoServiceProvider shaCSP = new SHA256CryptoServiceProvider();
                // SHA-256 gives 32 bytes, an AES-256 key, and MD5 gives 16 bytes, one AES block,
                // so the IV length matches.
                var keyByte = shaCSP.ComputeHash(Encoding.UTF8.GetBytes(passKey));
                var ivByte = md5CSP.ComputeHash(Encoding.UTF8.GetBytes(passKey));
                aesCSP.Key = keyByte;
                aesCSP.IV = ivByte;

                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, aesCSP.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(dataByteArray, 0, dataByteArray.Length);
                        cs.FlushFinalBlock();
                        // The array is read after FlushFinalBlock, so it includes the padding: 20
                        // input bytes become 32.
                        byteResult = ms.ToArray();
                    }
                }
                return byteResult;
            }
            catch
            {
                throw;
            }

        }

        public static byte[] AESDecryptByteArray(byte[] dataByteArray, string passKey = "")
        {
            try
            {
                // Empty input returns null, the same result as a failure, so callers cannot tell
                // the two apart.
                if (dataByteArray.Length == 0)
                {
                    return null;
                }

                if (string.IsNullOrEmpty(passKey))
                {
                    passKey = ACCDAL.Properties.Resources.DalValue.ToLower();
                }

                byte[] byteResult;
                AesCryptoServiceProvider aesCSP = new AesCryptoServiceProvider();
                MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
                SHA256CryptoServiceProvider shaCSP = new SHA256CryptoServiceProvider();
                var keyByte = shaCSP.ComputeHash(Encoding.UTF8.GetBytes(passKey));
                var ivByte = md5CSP.ComputeHash(Encoding.UTF8.GetBytes(passKey));
                aesCSP.Key = keyByte;
                aesCSP.IV = ivByte;

                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, aesCSP.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(dataByteArray, 0, dataByteArray.Length);
                        cs.FlushFinalBlock();
                        byteResult = ms.ToArray();
                    }
                }
                return byteResult;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                // A wrong pass phrase or corrupted data ends here as null; the exception message
                // is discarded.
                return null;
            }

        }

        public static string GetHashValue(string input)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

                var sBuilder = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    // "x2" gives two lowercase hex digits per byte, so the 16-byte MD5 becomes 32
                    // characters; byte 10 becomes "0a".
                    sBuilder.Append(data[i].ToString("x2"));
                }
                return sBuilder.ToString();
            }
        }

    }
}
