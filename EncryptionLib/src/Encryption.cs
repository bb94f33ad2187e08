/*
 * Encrypts and decrypts UTF-8 text with DES, using one static key set by SetKey as both key and
 * IV, so SetKey must be called first. DecryptText expects the ciphertext followed by a 16-byte MD5
 * hash of that ciphertext, verifies the hash, then decrypts; EncryptText returns bare ciphertext
 * with no hash appended.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace EncryptionLib
{
    public class Encryption
    {
        private static byte[] m_SecretKey = null;
        public static void SetKey(string key)
        {
            // The key is upper-cased before encoding, so "abcdefgh" and "ABCDEFGH" give the same
            // key; DecryptText only accepts keys that encode to exactly 8 bytes.
            m_SecretKey = Encoding.UTF8.GetBytes(key.ToUpper());
        }
        public static byte[] getTailByteArray(byte[] stTarget, int number)
        {
            byte[] retArray = new byte[0];

            // Copies the last number bytes in order, e.g. length 20 and number 16 takes indices 4
            // to 19.
            for (int i = number; i > 0; i--)
            {
                byte[] addByte;
                addByte = new byte[1] { stTarget[stTarget.Length - i] };
                retArray = retArray.Concat(addByte).ToArray();
            }
            return retArray;
        }
        public static byte[] MD5CheckSum(byte[] input)
        {
            MD5CryptoServiceProvider oMD5 = new MD5CryptoServiceProvider();
            byte[] bMD5 = oMD5.ComputeHash(input);
            oMD5.Clear();
            return bMD5;
        }

        private static byte[] DecryptWithKey(byte[] bcrypt, byte[] Key)
        {
            try
            {
                DESCryptoServiceProvider Provider = new DESCryptoServiceProvider();
                Provider.Key = Key;
                Provider.IV = Key;
                var decryptor = Provider.CreateDecryptor();
                byte[] data = decryptor.TransformFinalBlock(bcrypt, 0, bcrypt.Length);
                decryptor.Dispose();
                return data;
            }
            catch
            {
                // Any failure, such as wrong padding from a wrong key, becomes null, which
                // DecryptText reports as 3.
                return null;
            }
        }
        // 1: verification error
        // 2: cryptdata is to short,
        // 3: decryption error
        // 4: key error,
        // 0: success
        public static int DecryptText(byte[] textWithCSum, ref string txt)
        {
            if (m_SecretKey == null || m_SecretKey.Length != 8) return 4;
            if (textWithCSum.Length < 16) return 2;
            byte[] md5hash = getTailByteArray(textWithCSum, 16);
            // The hash covers only the ciphertext part before the trailing 16 bytes.
            byte[] tCrypt = new byte[textWithCSum.Length - 16];
            Array.Copy(textWithCSum, 0, tCrypt, 0, tCrypt.Length);
            if (!(MD5CheckSum(tCrypt).SequenceEqual(md5hash))) return 1;
            byte[] r = DecryptWithKey(tCrypt, m_SecretKey);
            if (r == null) return 3;
            txt = Encoding.UTF8.GetString(r);
            return 0;
        }

        public static byte[] EncryptText(string str)
        {
            DESCryptoServiceProvider Provider = new DESCryptoServiceProvider();
            // Unlike DecryptText, there is no key check here.
            Provider.Key = m_SecretKey;
            Provider.IV = m_SecretKey;
            byte[] bt = Encoding.UTF8.GetBytes(str);
            var encryptor = Provider.CreateEncryptor();
            byte[] crypt = encryptor.TransformFinalBlock(bt, 0, bt.Length);
            encryptor.Dispose();
            return crypt;
        }
    }
}
