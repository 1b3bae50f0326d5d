/*
 * Resolves bundle locations in two ways: a per-platform URL table keyed by platform name, and a
 * path expander that swaps $(Name) placeholders for Unity or platform-derived directories.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Base;

public class BundleUrlInfo
{
    public Dictionary<string, string> downloadUrls;

    public BundleUrlInfo()
    {
        downloadUrls = new Dictionary<string, string>() {
            { "StandaloneWindows", ""},
            { "Android",""},
            { "iOS", ""},
        };
    }


    /// <summary>
    /// Looks up by the enum's name, so only the three preset keys resolve and any other platform
    /// throws KeyNotFoundException; every value starts empty until something assigns it.
    /// </summary>
    public string GetInterpretedDownloadUrl(ResManager.TargetPlatform platform)
    {
        return downloadUrls[platform.ToString()];
    }


    // Example: $(PersistentDataPath)/Bundles/StandaloneWindows/Resources.bundle.unity3d

    // 占位符 $(PersistentDataPath)
    public static string InterpretPath(String origPath, ResManager.TargetPlatform platform)
    {
        // Matches are taken from the unchanged input and Replace swaps every occurrence, so a
        // repeated placeholder is fully resolved on its first match. For example, $(Platform)/a
        // with Android gives Android/a.
        foreach (Match match in Regex.Matches(origPath, @"\$\((\w+)\)"))
        {
            String varString = match.Groups[1].Value;
            origPath = origPath.Replace("$(" + varString + ")", EnvVarToString(varString, platform));
        }

        return origPath;
    }

    private static string EnvVarToString(string varString, ResManager.TargetPlatform platform)
    {
        switch (varString)
        {
            case "DataPath":
                return Application.dataPath;
            case "PersistentDataPath":
                return PahtUtils.PersistentDataPath();
            case "StreamingAssetsPath":
                return Application.streamingAssetsPath;
            case "Platform":
                return platform.ToString();
            default:
                Debug.LogError("Cannot solve enviroment var " + varString);
                return "";
        }
    }
}
