/*
 * Looks up member title text in a config with sections named "type" plus a title type, and keys
 * equal to an index. Awake registers the shared instance and parses the config. GetTitle caches
 * results per type and index in nested dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Text;                      // For StringBuilder and Encoding
using System.IO;                        // For file handling
using UnityEngine;

public class SynMemberTitleResource : MonoBehaviour
{
    public static SynMemberTitleResource s_Instance;
    public IniParser iniParser;

    void Awake()
    {
        s_Instance = this;
        string SensitiveWordFile = "DataConfigs/synmembertitle.bytes";
        ReadFileFromStreamming(SensitiveWordFile, (byte[] stream) =>
        {
            s_Instance.iniParser = new IniParser(SensitiveWordFile, stream);
        });
    }

    public static SynMemberTitleResource GetInstance()
    {
        if (s_Instance == null)
        {
            // AddComponent runs Awake immediately, which also assigns s_Instance and loads the
            // config.
            s_Instance = new GameObject("EmotionResource").AddComponent<SynMemberTitleResource>();
        }
        return s_Instance;
    }

    private Dictionary<int, Dictionary<int, string>> m_CachedData = new Dictionary<int, Dictionary<int, string>>();

    public string GetTitle(int iTitle,int index)
    {
        Dictionary<int, string> strDict = null;
        string strResult = null;
        // Cached values are returned as stored, including null or empty ones.
        if (m_CachedData.TryGetValue(iTitle, out strDict))
        {
            if (strDict.TryGetValue(index, out strResult))
            {
                return strResult;
            }
            
        }

        if (iniParser == null)
        {
            // With no parser this returns null and caches nothing.
            return strResult;
        }

        string Keyname = "type" + iTitle;
        // For iTitle 2 and index 5, the lookup is section "type2", key "5".
        strResult = iniParser.GetSetting(Keyname, index.ToString());

        if (strDict == null)
        {
            strDict = new Dictionary<int,string>();
        }
        // Add cannot collide because the index lookup just failed; the inner dictionary is reused
        // when the type already has one.
        strDict.Add(index, strResult);
        m_CachedData[iTitle] = strDict;

        return strResult;
    }

    public void ReadFileFromStreamming(string SourceFile, System.Action<byte[]> action)
    {
        ReadFileFromStream(SourceFile, action);
    }

    public void ReadFileFromStream(string SourceFile, System.Action<byte[]> action)
    {
        LogModule.LogDebug("SynMemberTitleSourceFile = " + SourceFile);
        UnityEngine.TextAsset varAsset = ResManager.LoadAsset<UnityEngine.TextAsset>(SourceFile);

        action(varAsset.bytes);
    }
}
