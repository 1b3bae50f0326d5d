/*
 * Packs and unpacks a list of strings in a fixed byte layout: one count byte, then for each string
 * a length byte followed by that many GB2312 bytes. SetBuf parses such a buffer into UTF-16
 * strings, and GetBuf writes the held strings back out in the same layout. AddStr, GetStr and
 * GetStringAmount manage the list in between. m_BNeedClear makes the next SetBuf drop what the
 * list held before, so a parsed or added set is replaced rather than appended to.
 */
#region 命名空间

using System;
using System.Collections;

#endregion 命名空间

namespace Network
{
    /// <summary>
    /// 因为pbuf不支持字符串，貌似支付值类型，所有只能自己手动转来转去
    /// </summary>
    [Obsolete]
    internal class NetStringPacker
    {
        private readonly ArrayList m_ListStrings = new ArrayList();
        /// <summary>
        /// Set after a parse or an add. When it is true, the next SetBuf clears the list before
        /// reading.
        /// </summary>
        private bool m_BNeedClear = false;

        System.Text.Encoding m_EncGg2312 = System.Text.Encoding.GetEncoding("gb2312"); // 获得GB 2312编码页(表)  

        public void SetBuf(byte[] strBufbBytes, int nBeginIndex, int nBufLength)
        {
            if (strBufbBytes == null || nBufLength == 0)
            {
                return;
            }

            // The first byte holds the string count, so at most 255 strings can be described.
            int nStringAmount = strBufbBytes[nBeginIndex];
            int nNextBegin = nBeginIndex + 1;

            ClearIfNeed();

            for (int i = 0; i < nStringAmount; i++)
            {

                int nStringLength = strBufbBytes[nNextBegin];
                // Parsing stops at the first string whose bytes would run past the end of the
                // array. Strings parsed before it are kept.
                if (nNextBegin + 1 + nStringLength > strBufbBytes.Length)
                {
                    break;
                }

                byte[] arrUnicode = System.Text.Encoding.Convert(m_EncGg2312, System.Text.Encoding.Unicode, strBufbBytes, nNextBegin + 1, nStringLength);
                m_ListStrings.Add(System.Text.Encoding.Unicode.GetString(arrUnicode));
                // Moves past the length byte and the string bytes. For example, a 2-byte string
                // whose length byte sits at offset 1 moves the next start to 4.
                nNextBegin = nNextBegin + nStringLength + 1;
            }

            m_BNeedClear = true;
        }

        public bool GetBuf(byte[] arrBytes, ref int nBeginIndex)
        {
            //当字符串个数为0的时候，不添加0个字符串的打包
            if (m_ListStrings.Count == 0)
            {
                return false;
            }

            // For the single string "ab", the output is 1, 2, then the two character bytes, and
            // nBeginIndex advances by 4.
            arrBytes[nBeginIndex] = (byte)m_ListStrings.Count;
            nBeginIndex += 1;

            for (int i = 0; i < m_ListStrings.Count; i++)
            {
                byte[] arrUniStr = System.Text.Encoding.Unicode.GetBytes((string)m_ListStrings[i]);
                byte[] arrUTFStr = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, m_EncGg2312, arrUniStr);

                //超过了长度就不打包了
                if (arrBytes.Length <= nBeginIndex + 1 + arrUTFStr.Length)
                {
                    break;
                }
                // A string is written only when its length byte and bytes end strictly before the
                // end of the array. nBeginIndex is passed by ref, so the caller learns where
                // packing stopped.
                arrBytes[nBeginIndex] = (byte)arrUTFStr.Length;
                System.Array.Copy(arrUTFStr, 0, arrBytes, nBeginIndex + 1, arrUTFStr.Length);
                nBeginIndex += arrUTFStr.Length + 1;
            }

            return true;
        }

        public void Clear()
        {
            m_ListStrings.Clear();
            m_BNeedClear = false;
        }

        public void ClearIfNeed()
        {
            if (m_BNeedClear)
            {
                Clear();
            }
        }

        public string GetStr(int nIndex)
        {
            // An index past the end of the list returns an empty string instead of throwing.
            if (nIndex >= m_ListStrings.Count)
            {
                return "";
            }

            return (string)m_ListStrings[nIndex];
        }

        public int GetStringAmount()
        {
            return m_ListStrings.Count;
        }

        public void AddStr(string str)
        {
            // Null strings are not added, but the flag is still set. So the next SetBuf discards
            // any strings added here.
            if (str != null)
            {
                m_ListStrings.Add(str);
            }

            m_BNeedClear = true;
        }

    };
}
