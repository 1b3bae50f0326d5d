/*
 * Loads frame lists for animated emotion icons from a config whose sections are named "ICON" plus
 * the icon index. Awake registers the component as the shared instance and parses the config.
 * GetEmotionAni reads the frame count and each frame's sprite name, loads the sprites from the
 * atlas folder, and caches the list per index.
 */
using System;
using System.Collections.Generic;
using System.Text;                      // For StringBuilder and Encoding
using System.IO;                        // For file handling
using UnityEngine;

public class EmotionResource : MonoBehaviour
{
    public static EmotionResource s_Instance;
    public IniParser iniParser;

    void Awake()
    {
        s_Instance = this;
        string SensitiveWordFile = "DataConfigs/EmotionIco.bytes";
        ReadFileFromStreamming(SensitiveWordFile, (byte[] stream) =>
        {
            s_Instance.iniParser = new IniParser(SensitiveWordFile, stream);
        });
    }

    public static EmotionResource GetInstance()
    {
        if (s_Instance == null)
        {
            // AddComponent runs Awake at once on the new active object, so the config is loaded
            // before this returns.
            s_Instance = new GameObject("EmotionResource").AddComponent<EmotionResource>();
        }
        return s_Instance;
    }

    private Dictionary<int, List<Sprite>> m_CachSprite = new Dictionary<int, List<Sprite>>();

    public List<Sprite> GetEmotionAni(int index)
    {
        if (m_CachSprite.ContainsKey(index))
        {
            // Cached lists are shared with every caller, so changing a returned list changes later
            // results.
            return m_CachSprite[index];
        }
        List<Sprite> listSprite = new List<Sprite>();

        if (iniParser == null)
        {
            // This empty list is not cached, so the index is tried again once a parser exists.
            return listSprite;
        }

        string Keyname = "ICON" + index;
        // For index 3 with FrameAmount 2, sprites come from keys Frame0 and Frame1 of section
        // ICON3, loaded as Textures/Atlas/ plus each value; a non-numeric count throws
        // FormatException.
        int frameCount = System.Convert.ToInt32(iniParser.GetSetting(Keyname, "FrameAmount"));

        for (int iFrame = 0; iFrame < frameCount; iFrame++)
        {
            string str = iniParser.GetSetting(Keyname, "Frame" + iFrame);

            Sprite sp = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/" + str);

            listSprite.Add(sp);
        }
        m_CachSprite.Add(index, listSprite);
        return listSprite;
    }

    public void ReadFileFromStreamming(string SourceFile, System.Action<byte[]> action)
    {
        ReadFileFromStream(SourceFile, action);
    }

    public void ReadFileFromStream(string SourceFile, System.Action<byte[]> action)
    {
        LogModule.LogDebug("SourceFile = " + SourceFile);
        UnityEngine.TextAsset varAsset = ResManager.LoadAsset<UnityEngine.TextAsset>(SourceFile);

        action(varAsset.bytes);
    }
}
