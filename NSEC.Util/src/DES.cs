/*
 * Encrypts strings with DES in CBC mode with PKCS7 padding and returns Base64, and Decrypt
 * reverses this. Both methods derive the key and IV from the same constant and return an empty
 * string on any exception.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace NSEC.Util
{
    /// <summary>
    /// DESCrypto相关帮助类
    /// </summary>
    public class DES
    {

        /// <summary>
        /// 先约定的加密字符串
        /// </summary>
        private static string _ConstValue = "CHANGEME";

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="Str"></param>
        /// <returns></returns>
        public static string Encrypt(string Str)
        {
            try
            {
                DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider();

                // DES requires an 8-byte key and IV. If the constant's UTF-8 form has another
                // length, this assignment throws and the method returns "".
                desCryptoProvider.Key = Encoding.UTF8.GetBytes(_ConstValue);
                desCryptoProvider.IV = Encoding.UTF8.GetBytes(_ConstValue);
                desCryptoProvider.Mode = CipherMode.CBC;
                desCryptoProvider.Padding = PaddingMode.PKCS7;
                ICryptoTransform encrypto = desCryptoProvider.CreateEncryptor();

                byte[] byteIn = Encoding.UTF8.GetBytes(Str);
                MemoryStream ms = new MemoryStream();
                CryptoStream cst = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
                cst.Write(byteIn, 0, byteIn.Length);
                // Writes the padded last block, which ms otherwise lacks. Example: 5 input bytes
                // pad to 8 and give 12 Base64 characters, and empty input still gives one 8-byte
                // block.
                cst.FlushFinalBlock();
                cst.Close();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
            }
            // Reached on any exception, including a null Str.
            return "";
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="Str"></param>
        /// <returns></returns>
        public static string Decrypt(string Str)
        {

            if (String.IsNullOrEmpty(Str))
            {
                return "";
            }

            try
            {
                DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider();

                desCryptoProvider.Key = Encoding.UTF8.GetBytes(_ConstValue);
                desCryptoProvider.IV = Encoding.UTF8.GetBytes(_ConstValue);
                // Mode and padding are left at the provider defaults, CBC and PKCS7, which match
                // Encrypt.
                ICryptoTransform decrypto = desCryptoProvider.CreateDecryptor();

                byte[] byteIn = Convert.FromBase64String(Str);
                MemoryStream ms = new MemoryStream();
                CryptoStream cst = new CryptoStream(ms, decrypto, CryptoStreamMode.Write);
                cst.Write(byteIn, 0, byteIn.Length);
                cst.FlushFinalBlock();
                cst.Close();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
            catch
            {
            }
            // Invalid Base64, a wrong key or bad padding ends here, looking the same as an empty
            // plaintext.
            return "";
        }

    }
}
