using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Base
{
    /// <summary>
    /// AES加密/解密[可逆]方式进行加密
    /// </summary>
    public class AesCryptography
    {
        /// <summary>
        /// 密钥偏移量值
        /// </summary>
        const string AesInitVector = "PLACEHOLDER_INIT_VECTOR_32_BYTES";
        /// <summary>
        /// 加密密钥
        /// </summary>
        const string AesKey = "PLACEHOLDER_KEY!";
        /// <summary>
        /// 密钥长度
        /// </summary>
        const int BlockSize = 256;
        /// <summary>
        /// Key and block size are both 256 bits, so the key and IV strings must each encode to 32
        /// bytes in UTF-8.
        /// </summary>
        const int KeySize = 256;

        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="binData">byte[] - UTF8->GetBytes(string)</param>
        /// <returns>byte[] - 加密后的数组</returns>
        public byte[] Encrypt(byte[] binData)
        {
            //初始化加密算法
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            //设置补码方法
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            //设置加密模式
            rijndaelCipher.Mode = CipherMode.CBC;
            //设置密钥长度
            rijndaelCipher.KeySize = KeySize;
            // A 256-bit block is Rijndael, not standard AES, so other AES libraries cannot decrypt
            // this output.
            rijndaelCipher.BlockSize = BlockSize;
            byte[] pwdBytes = new byte[0];
            byte[] keyBytes = new byte[0];
            //密钥
            pwdBytes = System.Text.Encoding.UTF8.GetBytes(AesKey.ToCharArray());
            //偏移量
            keyBytes = System.Text.Encoding.UTF8.GetBytes(AesInitVector.ToCharArray());
            ICryptoTransform transform = rijndaelCipher.CreateEncryptor(pwdBytes, keyBytes);
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, transform, CryptoStreamMode.Write);
            byte[] data = binData;
            cStream.Write(data, 0, data.Length);
            // Writes the PKCS7 padding; without it the last partial block would be lost.
            cStream.FlushFinalBlock();
            return mStream.ToArray();
        }

        /// <summary>
        /// AES解密--得到加密之前数字对象
        /// </summary>
        /// <param name="binData">byte[] -  Convert.FromBase64String(strData)</param>
        /// <returns>byte[] - 解密后的数组</returns>
        public byte[] Decrypt(byte[] binData)
        {
            //初始化加密算法
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            //设置补码方法
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            //设置加密模式
            rijndaelCipher.Mode = CipherMode.CBC;
            //设置密钥长度
            rijndaelCipher.KeySize = KeySize;
            rijndaelCipher.BlockSize = BlockSize;
            byte[] pwdBytes = new byte[0];
            byte[] keyBytes = new byte[0];
            //密钥
            pwdBytes = System.Text.Encoding.UTF8.GetBytes(AesKey.ToCharArray());
            //偏移量
            keyBytes = System.Text.Encoding.UTF8.GetBytes(AesInitVector.ToCharArray());
            ICryptoTransform transform = rijndaelCipher.CreateDecryptor(pwdBytes, keyBytes);
            byte[] encrypted = binData;
            // Sized to the ciphertext, which is at least as long as the plaintext; trimmed to the
            // bytes actually read once the padding is removed.
            byte[] decryptedBytes = new byte[encrypted.Length];
            MemoryStream ms = new MemoryStream(encrypted);
            CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Read);
            // A single Read may return fewer bytes than requested, so read until the stream ends.
            int total = 0, read;
            while ((read = cs.Read(decryptedBytes, total, decryptedBytes.Length - total)) > 0) total += read;
            Array.Resize(ref decryptedBytes, total);
            return decryptedBytes;
        }
    }
}
