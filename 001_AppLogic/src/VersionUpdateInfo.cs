/*
 * Plain data holders for a version update: app and resource version strings plus a list of
 * per-bundle name, hash and size entries.
 */
using System.Collections.Generic;

public class BundleUpdateInfo
{
    public string bundleName;
    public string hash;
    public int size;

    public BundleUpdateInfo()
    {
        bundleName = string.Empty;
        hash = string.Empty;
        size = 0;
    }

    public BundleUpdateInfo(string _bundleName, string _hash, int _size)
    {
        bundleName = _bundleName;
        hash = _hash;
        size = _size;
    }
}


public class VersionUpdateInfo
{
    /// <summary>
    /// apk的版本
    /// </summary>
    public string binVesion;

    /// <summary>
    /// 资源的版本
    /// </summary>
    public string resVersion;


    public List<BundleUpdateInfo> bundleUpdateInfo;

    /// <summary>
    /// Starts with empty strings and an empty list rather than null, so callers can read or append
    /// without null checks.
    /// </summary>
    public VersionUpdateInfo()
    {
        binVesion = string.Empty;
        resVersion = string.Empty;
        bundleUpdateInfo = new List<BundleUpdateInfo>();
    }
}
