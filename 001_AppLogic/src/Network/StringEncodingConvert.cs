/*
 * Converts between GB2312-encoded byte arrays and .NET strings, and re-encodes strings through
 * UTF-8, using the shared static GB2312 encoding.
 */
using System;
using System.Text;

namespace Network
{
    class StringEncodingConvert
    {
        public static Encoding m_gbEncoding = Encoding.GetEncoding("gb2312");

        /// <summary>
        /// Text ends at the first zero byte, so a 16-byte array holding 3 bytes followed by zeros
        /// converts only those 3; an array without a zero is converted whole, and null gives an
        /// empty string.
        /// </summary>
        public static string GetUniStr(byte[] gbBytes)
        {
            if (gbBytes == null)
            {
                return "";
            }

            // 截断到第一个结束符
            int nLen = gbBytes.Length;
            for (int i = 0; i < gbBytes.Length; i++)
            {
                if (gbBytes[i] == 0)
                {
                    nLen = i;
                    break;
                }
            }

            byte[] uniBytes = Encoding.Convert(m_gbEncoding, Encoding.Unicode, gbBytes, 0, nLen);
            return Encoding.Unicode.GetString(uniBytes);
        }

        public static string GetUniStr(string str)
        {
            return GetUniStr(m_gbEncoding.GetBytes(str));
        }

        /// <summary>
        /// Characters that GB2312 cannot represent are replaced by the encoding's fallback
        /// character instead of throwing.
        /// </summary>
        public static byte[] ConvertToGb(string strSource)
        {
            byte[] uniBytes = Encoding.Unicode.GetBytes(strSource);
            return Encoding.Convert(Encoding.Unicode, m_gbEncoding, uniBytes, 0, uniBytes.Length);
        }

        /// <summary>
        /// The round trip through UTF-8 gives back the same text for well-formed strings; unpaired
        /// surrogates come back as replacement characters.
        /// </summary>
        public static string ConvertToUTF8(string strSource)
        {
            byte[] uniBytes = Encoding.Unicode.GetBytes(strSource);
            byte[] utf8Bytes = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, uniBytes, 0, uniBytes.Length);
            return Encoding.UTF8.GetString(utf8Bytes);
        }
    }
}
