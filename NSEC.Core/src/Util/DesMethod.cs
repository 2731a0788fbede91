/*
 * Encrypts strings to Base64 text with DES and turns that text back into strings, using one key
 * and IV stored in the class. Encrypt's output can therefore be read back by Decrypt. Both methods
 * log the stack trace on failure and return an empty string.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using NSEC.Util;
using NSEC.Core.Models;
using System.Diagnostics;

namespace NSEC.Core.Util
{
    public class DesMethod
    {
        private const string Key = @"DES_KEY_PLACEHOLDER";
        private static byte[] IV = new byte[] { 20, 252, 41, 200, 154, 203, 202, 231 };

        public static string Encrypt(string str)
        {
            // DES takes an 8-byte key. It is built by UTF-8 encoding the first eight characters of
            // Key, which gives 8 bytes only when those characters are single-byte. A null str
            // throws here, outside the try, and reaches the caller.
            byte[] key = Encoding.UTF8.GetBytes(Key.Substring(0,8)); byte[] iv = IV; byte[] data = Encoding.UTF8.GetBytes(str); string encrypt = string.Empty;
            try
            {
                DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream(); CryptoStream cStream = new CryptoStream(mStream, descsp.CreateEncryptor(key, iv), CryptoStreamMode.Write);
                // FlushFinalBlock writes the padded last block; without it the output is cut
                // short. Example: 5 input bytes give 8 encrypted bytes, which become 12 Base64
                // characters.
                cStream.Write(data, 0, data.Length); cStream.FlushFinalBlock(); encrypt = Convert.ToBase64String(mStream.ToArray());
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.Error, "ENCRYPT_ERROR!!", e.StackTrace);
            }
            return encrypt;
        }
         
        public static string Decrypt(string str)
        {
            string decrypt = string.Empty;
            try
            {
                // Invalid Base64 throws FormatException here. A wrong key or bad padding throws
                // CryptographicException at FlushFinalBlock. Both are caught, so an empty result
                // can mean failure or an empty plaintext.
                byte[] key = Encoding.UTF8.GetBytes(Key.Substring(0, 8)); byte[] iv = IV; byte[] data = Convert.FromBase64String(str);
                DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream(); CryptoStream cStream = new CryptoStream(mStream, descsp.CreateDecryptor(key, iv), CryptoStreamMode.Write);
                cStream.Write(data, 0, data.Length);
                cStream.FlushFinalBlock();
                decrypt = Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.Error, "DECRYPT_ERROR!!", e.StackTrace);
            }
            return decrypt;
        }
    }
}
