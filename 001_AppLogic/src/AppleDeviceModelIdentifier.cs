/*
 * Maps a device model identifier to a display name read from the "Models" section of a config
 * asset. If no name is found, the identifier itself is returned. GetInstance creates the single
 * instance and loads the config once. GetModelName checks a per-identifier cache before asking the
 * parser, and stores each answer it resolves.
 */
using System;
using System.Collections.Generic;
using System.Text;                      // For StringBuilder and Encoding
using System.IO;                        // For file handling

public class AppleDeviceModelIdentifier
{
    public static AppleDeviceModelIdentifier s_Instance;
    public IniParser iniParser;

    void LoadInfo()
    {
        string SensitiveWordFile = "DataConfigs/AppleDeviceModelIdentifier.bytes";
        ReadFileFromStreamming(SensitiveWordFile, (byte[] stream) =>
            {
                s_Instance.iniParser = new IniParser(SensitiveWordFile, stream);
            });
    }

    public static AppleDeviceModelIdentifier GetInstance()
    {
        if (s_Instance == null)
        {
            // s_Instance is assigned before LoadInfo because the load callback writes through
            // s_Instance; in the reverse order it would still be null inside the callback.
            s_Instance = new AppleDeviceModelIdentifier();
            s_Instance.LoadInfo();
        }
        return s_Instance;
    }

    private Dictionary<string, string> m_CachedData = new Dictionary<string, string>();

    public string GetModelName(string strName)
    {
        string strResult = null;
        if (m_CachedData.TryGetValue(strName, out strResult))
        {
            if (string.IsNullOrEmpty(strResult))
            {
                return strName;
            }
            return strResult;
        }

        // With no parser, the identifier is returned uncached, so a later call can still resolve
        // it.
        if (iniParser == null)
        {
            return strName;
        }

        string Keyname = "Models";
        strResult = iniParser.GetSetting(Keyname, strName);

        // A missing name becomes the identifier itself, so the cache holds an empty value only
        // when the identifier is empty.
        if (string.IsNullOrEmpty(strResult))
        {
            strResult = strName;
        }

        m_CachedData.Add(strName, strResult);

        return strResult;
    }

    public void ReadFileFromStreamming(string SourceFile, System.Action<byte[]> action)
    {
        ReadFileFromStream(SourceFile, action);
    }

    public void ReadFileFromStream(string SourceFile, System.Action<byte[]> action)
    {
        LogModule.LogDebug("AppleDeviceModelIdentifier file = " + SourceFile);
        UnityEngine.TextAsset varAsset = ResManager.LoadAsset<UnityEngine.TextAsset>(SourceFile);

        // The callback runs synchronously, so iniParser is set before LoadInfo returns.
        action(varAsset.bytes);
    }
}
