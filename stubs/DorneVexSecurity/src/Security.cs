// Stand-in for DorneVex.BusinessLogic.Security, the maker's registration library, which is not in
// the tree. Encrypt/Decrypt (the stored comVersion/comHardwareID/comMachineName values) and
// GetHardwareId do their work here; VerifyCompanyFromRegPeriod asks the maker's licence server,
// which cannot be reached, so this stand-in always refuses (NotRegister).
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace DorneVex.BusinessLogic
{
    public static class Security
    {
        public enum VerifyResultPeriod
        {
            Valid,
            CountDown,
            ValidRegister,
            AnyError,
            OverUserMachine,
            NotRegister,
            OverTime
        }

        private static readonly byte[] _key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("DorneVex.BusinessLogic.Security"));

        /// <summary>AES of the UTF-8 text, as Base64 (IV first). "" stays "".</summary>
        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            using (Aes aes = Aes.Create())
            {
                aes.Key = _key;
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        /// <summary>The reverse of Encrypt; throws on text that Encrypt did not make.</summary>
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Aes.Create())
            {
                aes.Key = _key;
                aes.IV = data.Take(16).ToArray();
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16);
                return Encoding.UTF8.GetString(plain);
            }
        }

        /// <summary>An id of this machine: MD5 of its network adapters' addresses (or its name when it has none).</summary>
        public static string GetHardwareId()
        {
            string source = "";
            try
            {
                source = string.Join("", NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .Where(a => a != "")
                    .OrderBy(a => a));
            }
            catch (NetworkInformationException)
            {
            }
            if (source == "")
                source = Environment.MachineName;
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(source)).Select(b => b.ToString("X2")));
        }

        /// <summary>Licence-server check of a registration: no server here, so it always refuses.</summary>
        public static VerifyResultPeriod VerifyCompanyFromRegPeriod(string company, string registerCode, string hardwareId, string machineName)
        {
            return VerifyResultPeriod.NotRegister;
        }
    }
}
