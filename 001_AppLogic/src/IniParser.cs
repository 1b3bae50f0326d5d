using System.Collections;
using System.IO;

/// <summary>
/// Section/key lookups in a bundled ini file ("[section]" and "name=value" lines, GB2312),
/// parsed by MyAniFile.
/// </summary>
public class IniParser
{
    private MyAniFile m_AniFile = new MyAniFile();

    public IniParser(string strName, byte[] bytes)
    {
        m_AniFile.LoadIniFile(new MemoryStream(bytes));
    }

    /// <summary>
    /// Section name to an ArrayList of MyAniFile.IniValue.
    /// </summary>
    public Hashtable hashTable
    {
        get { return m_AniFile.hashTable; }
    }

    /// <summary>
    /// The value of strKey in strSection, or null if either is missing.
    /// </summary>
    public string GetSetting(string strSection, string strKey)
    {
        ArrayList values = m_AniFile.hashTable[strSection] as ArrayList;
        if (values != null)
        {
            foreach (MyAniFile.IniValue iv in values)
            {
                if (iv.name == strKey)
                {
                    return iv.value;
                }
            }
        }
        return null;
    }
}
