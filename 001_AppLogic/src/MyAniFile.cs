/*
 * Parses INI-style text from a memory stream, decoded as GB2312, into a Hashtable that maps each
 * section name to an ArrayList of IniValue name/value pairs. LoadIniFile clears the table before
 * parsing, and bLoad reports that a load has run, even when the stream was null.
 */
using System;
using System.Collections;
using System.IO;


class MyAniFile
{
    public MyAniFile()
    {
        m_hashTable = new Hashtable();
        m_bLoad = false;
    }

    public struct IniValue
    {
        public string name;
        public string value;
    };

    Hashtable m_hashTable;
    bool m_bLoad;

    public bool bLoad{
        get{ return m_bLoad; }
    }

    public Hashtable hashTable{
        get{ return m_hashTable; }
    }

    public void LoadIniFile(MemoryStream fStream)
    {
        m_hashTable.Clear();
        if (fStream != null)
        {
            // Disposing the reader at the end of this block also closes the MemoryStream passed
            // in.
            using (StreamReader readerStream = new StreamReader(fStream, System.Text.Encoding.GetEncoding("gb2312")))
            {
                int nStart = 0;
                bool bAddedOneField = false;
                string strField = "";
                string strLine;
                ArrayList tmpArryList = new ArrayList();
                while ((strLine = readerStream.ReadLine()) != null)
                {
                    if (strLine.Length <= 0)
                    {
                        continue;
                    }
                    //; 或 / 开头表示注释，过滤掉
                    if ((strLine[0] ==';' || strLine[0] == '/'))
                    {
                        continue;
                    }

                    //section
                    nStart = strLine.IndexOf('[');
                    // Any line containing '[' is taken as a section header before '=' is checked,
                    // so a key line whose value contains '[' is read as a header.
                    if (nStart != -1)
                    {
                        bAddedOneField = true;
                        int nEnd = strLine.IndexOf(']');
                        // For "[abc]", nStart is 0 and nEnd is 4, which gives Substring(1, 3) =
                        // "abc".
                        strField = strLine.Substring(nStart + 1, nEnd-1);

                        //没有加过，才加
                        if (m_hashTable[strField] == null)
                        {
                            ArrayList tmp = new ArrayList();
                            m_hashTable.Add(strField,tmp);
                        }
                        else
                        {
                            // A repeated section keeps its existing list, so the pairs that follow
                            // are appended to the first block's pairs.
                            Console.WriteLine(string.Format("{0}重复了", strField));
                        }

                        continue;
                    }

                    //line
                    nStart = strLine.IndexOf('=');
                    if (nStart != -1)
                    {
                        IniValue tmp;

                        // The line is split at the first '=' with no trimming. For example, "a =
                        // 1=2" gives name "a " and value " 1=2".
                        tmp.name = strLine.Substring(0, nStart);
                        tmp.value = strLine.Substring(nStart+1);

                        // Pairs that come before any header use the key "". The lookup misses, so
                        // the initial empty list is used, and the next line stores it under "".
                        tmpArryList = (ArrayList)m_hashTable[strField] ?? tmpArryList;
                        tmpArryList.Add(tmp);

                        m_hashTable[strField] = tmpArryList;


                        continue;
                    }
                }

                //没有section
                if (!bAddedOneField && tmpArryList.Count > 0)
                {
                    m_hashTable[""] = tmpArryList;
                }
            }
        }

        m_bLoad = true;
        
    }

}
