/*
 * Appends a fixed suffix to the input, hashes it with MD5 or SHA1 as chosen once in the
 * constructor, and returns the FormsAuthentication digest as a hexadecimal string.
 */
using System.Web.Security;

namespace AuthKeyGenerator
{
    public enum KeyGenHashingAlgorithm
    {
        MD5,
        SHA1

    }

    public class KeyGenerator
    {

        private KeyGenHashingAlgorithm _HashingAlgorithm;

        public  string keyGen(string SourceString)
        {

            // A null input still hashes, since concatenation treats null as empty.
            SourceString += "KEYGEN_SALT_PLACEHOLDER";

            string HashingAlgorithm;

            // Any value other than MD5 falls back to SHA1.
            if (_HashingAlgorithm == KeyGenHashingAlgorithm.MD5)
            {

                HashingAlgorithm = "MD5";
            }

            else
            {
                HashingAlgorithm = "SHA1";

            }


            return FormsAuthentication.HashPasswordForStoringInConfigFile(SourceString, HashingAlgorithm);

        }

        public KeyGenerator(KeyGenHashingAlgorithm HashingAlgorithm)
        {
            _HashingAlgorithm = HashingAlgorithm;


        }





    }



}
