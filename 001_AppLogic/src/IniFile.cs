using System;
using UnityEngine;

/// <summary>
/// An ini file loaded from a bundled asset path, with defaults for missing keys.
/// </summary>
public class IniFile : IniParser
{
    public IniFile(string strPath)
        : base(strPath, ResManager.LoadAsset<TextAsset>(strPath).bytes)
    {
    }

    public string ReadString(string strSection, string strKey, string strDefault)
    {
        string strValue = GetSetting(strSection, strKey);
        return strValue == null ? strDefault : strValue;
    }

    public int ReadInt(string strSection, string strKey, int nDefault)
    {
        string strValue = GetSetting(strSection, strKey);
        return strValue == null ? nDefault : Convert.ToInt32(strValue);
    }
}
