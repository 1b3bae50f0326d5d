/*
 * Converts between hex text and byte arrays with two static methods that share no state.
 */
using System;
using System.Text;

namespace Base.Elroria
{
    class ConvertHelper
    {
        /// <summary>
        /// 将16进制转化为byte
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static byte[] GetHexBytesFromString(string hexString)
        {
            byte[] bytes=new byte[0];
            if (hexString != null && hexString.Length > 0)
            {
                int iBytesLength = hexString.Length / 2;
                // An odd-length string gets one extra byte from its last lone digit. For "ABC",
                // 3/2 gives 1, which is bumped to 2, and the bytes come out as 0xAB and 0x0C. Null
                // or empty input returns an empty array.
                if (hexString.Length % 2 != 0) iBytesLength++;
                bytes = new byte[iBytesLength];
                for (int i = 0; i < bytes.Length; i++)
                {
                    if (hexString.Length - i * 2 - 1 > 0)
                        bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
                    else
                        bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 1), 16);
                }
            }
            return bytes;
        }
        /// <summary>
        /// 将byte转化为16进制
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string GetStringFromBytes(byte[] bytes)
        {
            StringBuilder strBuilder = new StringBuilder();
            foreach (byte byteTmp in bytes)
            {
                // Each byte becomes exactly two uppercase hex digits, so {0x0C, 0xAB} gives
                // "0CAB".
                strBuilder.AppendFormat("{0:X2}", byteTmp);
            }
            return strBuilder.ToString();
        }
    }
}
