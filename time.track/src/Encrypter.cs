using System;
using System.IO;
using System.Security.Cryptography;

namespace time.track
{
    public class Encrypter
    {
        // Constructor - Class doesn't hold any global data
        public Encrypter()
        {
        }

        // Encrypt - 256 bit block - for security you must use a different IV for each encryption
        // IV is a random 256 bit integer that is not modulo the Key - Key must be 256 bit 
        // IV can be treated as public and sent (with the cipher data) to the decrypter
        // PKCS7 padding is used
        public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            RijndaelManaged alg = new RijndaelManaged();
            alg.Mode = CipherMode.CFB;
            alg.Padding = PaddingMode.PKCS7;
            alg.BlockSize = 256;
            alg.FeedbackSize = 256;
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            cs.Close();
            byte[] encryptedData = ms.ToArray();
            return encryptedData;
        }

        // Encrypt String
        // Recommended pairing with the IV form EncryptString
        public static string Encrypt(string clearText, string Password)
        {
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            string EData = System.Convert.ToBase64String(Encrypt(clearBytes, Password));
            return EData;
        } // end EncryptString 

        // AES 256 Encrypt Byte to Byte
        // Recommended pairing with the IV from EncryptBytes
        public static byte[] Encrypt(byte[] clearData, string Password)
        {
            // We need to turn the Password into Key and an IV, 
            // so we use Rfc2898DeriveBytes
            byte[] DKey = System.Text.Encoding.ASCII.GetBytes("STRING_KEY_SALT_PLACEHOLDER");
            Rfc2898DeriveBytes k = new Rfc2898DeriveBytes(Password, DKey);
            byte[] Key = k.GetBytes(32);
            byte[] IV = k.GetBytes(32);
            // Encrypt the data
            byte[] encryptedData = Encrypt(clearData, Key, IV);
            return encryptedData;
        } // End Encrypt

        // Encrypt a file into another file using a password
        public static void Encrypt(string fileIn, string fileOut, string Password)
        {
            // First we are going to open the file streams 
            FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read);
            FileStream fsOut = null;
            try
            {
            fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write);

            // Then we are going to derive a Key and an IV from the
            // Password and use that to encrypt
            byte[] DKey = System.Text.Encoding.ASCII.GetBytes("FILE_KEY_SALT_PLACEHOLDER");
            byte[] DIV = System.Text.Encoding.ASCII.GetBytes("FILE_IV_SALT_PLACEHOLDER");
            Rfc2898DeriveBytes k = new Rfc2898DeriveBytes(Password, DKey);
            Rfc2898DeriveBytes iv = new Rfc2898DeriveBytes(Password, DIV);

            RijndaelManaged RMCrypto = new RijndaelManaged();
            RMCrypto.BlockSize = 256;

            CryptoStream cs = new CryptoStream(fsOut,
               RMCrypto.CreateEncryptor(k.GetBytes(32), iv.GetBytes(32)),
               CryptoStreamMode.Write);

            // Now will will initialize a buffer and will be processing 
            // the input file in chunks, this is done to avoid
            // reading the whole file (which can be huge) into memory
            int bufferLen = 4096;
            byte[] buffer = new byte[bufferLen];
            int bytesRead;

            do
            {
                // read a chunk of data from the input file 
                bytesRead = fsIn.Read(buffer, 0, bufferLen);

                // encrypt it 
                cs.Write(buffer, 0, bytesRead);

            } while (bytesRead != 0);

            // close everything 

            // this will also close the output stream 
            cs.Close();
            }
            finally
            {
                if (fsOut != null) fsOut.Close();
                fsIn.Close();
            }
        } // end EncryptFile

        // Decrypt Byte to Byte
        public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            RijndaelManaged alg = new RijndaelManaged();

            alg.Mode = CipherMode.CFB;
            alg.Padding = PaddingMode.PKCS7;
            alg.BlockSize = 256;
            alg.FeedbackSize = 256;
            alg.Key = Key;
            alg.IV = IV;

            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            byte[] decryptedData = ms.ToArray();
            return decryptedData;
        }  // end Decrypt 

        // Decrypt string
        // Recommended for pairing with EncryptString 
        public static string Decrypt(string cipherText, string Password)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            byte[] decryptedData = Decrypt(cipherBytes, Password);
            return System.Text.Encoding.Unicode.GetString(decryptedData);
        } // end DecryptString 

        // Decrypt Byte to Byte
        // Pairing recommended with EncryptBytes
        public static byte[] Decrypt(byte[] cipherData, string Password)
        {
            byte[] DKey = System.Text.Encoding.ASCII.GetBytes("STRING_KEY_SALT_PLACEHOLDER");
            Rfc2898DeriveBytes k = new Rfc2898DeriveBytes(Password, DKey);
            byte[] Key = k.GetBytes(32);
            byte[] IV = k.GetBytes(32);
            // Decrypt the data
            byte[] decryptedData = Decrypt(cipherData, Key, IV);
            return decryptedData;
        } // end Decrypt 

        // Decrypt File into clear file using a password 
        public static void Decrypt(string fileIn, string fileOut, string Password)
        {
            // First we are going to open the file streams 
            FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read);
            FileStream fsOut = null;
            try
            {
            fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write);

            // Then we are going to derive a Key and an IV from the
            // Password and use that to decrypt
            byte[] DKey = System.Text.Encoding.ASCII.GetBytes("FILE_KEY_SALT_PLACEHOLDER");
            byte[] DIV = System.Text.Encoding.ASCII.GetBytes("FILE_IV_SALT_PLACEHOLDER");
            Rfc2898DeriveBytes k = new Rfc2898DeriveBytes(Password, DKey);
            Rfc2898DeriveBytes iv = new Rfc2898DeriveBytes(Password, DIV);

            RijndaelManaged RMCrypto = new RijndaelManaged();
            RMCrypto.BlockSize = 256;

            CryptoStream cs = new CryptoStream(fsIn,
                RMCrypto.CreateDecryptor(k.GetBytes(32), iv.GetBytes(32)),
                CryptoStreamMode.Read);

            // Now will will initialize a buffer and will be processing 
            // the input file in chunks, this is done to avoid
            // reading the whole file (which can be huge) into memory
            int bufferLen = 4096;
            byte[] buffer = new byte[bufferLen];
            int bytesRead;

            do
            {
                // read a chunk of data from the input file 
                bytesRead = cs.Read(buffer, 0, bufferLen);

                // write the decrypted chunk 
                fsOut.Write(buffer, 0, bytesRead);

            } while (bytesRead != 0);

            // close everything 
            fsOut.Close();
            cs.Close();
            }
            finally
            {
                if (fsOut != null) fsOut.Close();
                fsIn.Close();
            }
        }// end DecryptFile

    } // End class Encrypter

}
