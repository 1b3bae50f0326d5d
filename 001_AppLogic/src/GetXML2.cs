/*
 * Loads version entries from a bundled config, then fills the game's shared server-list data from
 * two XML lists, and separately keeps a table of online-status percentages. LoadGameServerInfo is
 * a coroutine that parses the version config first. In debug builds it then reads both lists from
 * streaming assets. Otherwise it reuses the copies cached in persistent storage when a fetch
 * already happened on the same shifted day, or downloads them and caches each one that parses.
 * Both lists go to serverListData, which is sorted once both are in. GetOnlineStatus downloads a
 * GBK text table, converts it to UTF-16 and hands it to SetOnlineStatData, which GetOnlineStat
 * later queries by name.
 */
using System;
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;

public class GetXML2
{
	private string versionTag = "Version";
	private string versionIDTag = "VersionID";
	private string versionNameTag = "VersionName";

	public bool IsDataLoaded
	{
		get { return isDataLoaded; }
	}

	/// <summary>
	/// Static, so every instance shares these. parseResult holds the string form of the last parsed
	/// list, and assigning it makes each list pass through the parser. In the download path that
	/// parse must succeed before the text is saved.
	/// </summary>
	private static string content;
	private static string parseResult;

    /// <summary>
    /// True from the second completed LoadGameServerInfo onward, because fetchedTime is static and
    /// counts completed loads across all instances. For example, after one load it is 1 and this
    /// returns false.
    /// </summary>
    public bool HasRefetchedList { get { return fetchedTime > 1; } }
    private static int fetchedTime = 0;

	/// <summary>
	/// File names used for the cached copies under persistent data, and, with the _debug suffix,
	/// for the bundled copies read from streaming assets in debug mode.
	/// </summary>
	private string strMydomain = "mydomain.xml";
	private string strChsjmydomain = "chsjmydomain.xml";
	private string strMydomain_debug = "mydomain_debug.xml";
	private string strChsjmydomain_debug = "chsjmydomain_debug.xml";
	
	/// <summary>
	/// Gets the version data list.
	/// </summary>
	/// <value>The version data.</value>
	public List<VersionXmlData> VersionData
	{
		get { return versionDataList; }
	}
	private List<VersionXmlData> versionDataList = new List<VersionXmlData>();
	
	private bool isDataLoaded = false;
	private const string rootTag = "root";

    /// <summary>
    /// 获取服务器列表
    /// </summary>
    /// <returns></returns>
    public IEnumerator LoadGameServerInfo()
    {
		// Cleared at the start and set only after both lists are deserialized and sorted, so
		// callers can poll IsDataLoaded while the coroutine runs.
		isDataLoaded = false;

		//------------------------------------------------------------
		try
		{
			TextAsset versionTxt = ResManager.LoadAsset<TextAsset>("DataConfigs/VersionConfig.bytes");

			LoadVersionConfig(versionTxt.text);
			LogModule.LogDebug( "*****************************LoadVersionConfig"); 
		}
		catch ( Exception e )
		{
			// Any failure loading or parsing the version config is logged and rethrown. That ends
			// the coroutine before the server lists are read and leaves IsDataLoaded false.
			LogModule.Warn(string.Format("Load version config file failed. Stacktrace: {0} ; Message: {1}", e.StackTrace, e.Message));
			throw;
		}
		//------------------------------------------------------------


        // ---- 这里读取服務器列表 -----
        if (Singleton<AppManager>.Instance.IsDebug)		
        {	        
			string url_mydomain  = Application.streamingAssetsPath + "/" + strMydomain_debug;
			
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				url_mydomain = "file://" + url_mydomain;
			}
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				url_mydomain = "file://" + url_mydomain;
			}
			
			WWW mydomain = new WWW(url_mydomain);
			yield return mydomain;
			
			content = mydomain.text;
			parseResult = XMLParse.XML.parseAsXML(content).ToString();
            // The first list goes through deserilizeXml and the second through deserilizeCHSJXml,
            // and both feed the same serverListData.
            Singleton<GameManager>.Instance.serverListData.deserilizeXml(content);
			
			string url_chsjmydomain  = Application.streamingAssetsPath + "/" + strChsjmydomain_debug;
			
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				url_chsjmydomain = "file://" + url_chsjmydomain;
			}
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				url_chsjmydomain = "file://" + url_chsjmydomain;
			}            

			WWW chsjmydomain = new WWW(url_chsjmydomain);
			
			while (!chsjmydomain.isDone) { }

			string chsjmydomaincontent = string.Empty;
			chsjmydomaincontent = chsjmydomain.text;
			parseResult = XMLParse.XML.parseAsXML(chsjmydomaincontent).ToString();
            Singleton<GameManager>.Instance.serverListData.deserilizeCHSJXml(chsjmydomaincontent);

            LogModule.LogDebug( "*****************************IsDebug");
        }
        else
        {
            string xmlContent = string.Empty;
            string strUrl = strMydomain;

            // When the stored fetch time falls on the same shifted day and both cached files
            // exist, the cached copy is read and no request is made.
            if (CheckHasFetchedToday())
            {
                // 如果上次读取服务器列表是今天，则直接从本地读取，不去网络检查
                xmlContent = FileUtils.ReadContentFromPersistantFilepath(strUrl);
            }
            else
            {
                // 请求本地文件不存在-走远程加载
                strUrl = Singleton<GameContents>.Instance.commonConfig.GetStrValue("mydomainURL");
                // The URL comes from the common config. On a request error the cached file is read
                // instead, so a failed download still yields content if a cache exists.
                WWW mydomain = new WWW(strUrl);
                yield return mydomain;

                if (string.IsNullOrEmpty(mydomain.error))
                {
                    xmlContent = mydomain.text;
                }
                else
                {
                    xmlContent = FileUtils.ReadContentFromPersistantFilepath(strMydomain);
                }

                // The text is parsed before it is saved, so content that makes the parser throw is
                // logged and not cached. That content is still passed to deserilizeXml below.
                if (!string.IsNullOrEmpty(xmlContent))
                {
                    try
                    {
                        parseResult = XMLParse.XML.parseAsXML(xmlContent).ToString();

                        SaveXmlToLocal(xmlContent, strMydomain);
                    }
                    catch (Exception e)
                    {
                        LogModule.Warn(string.Format("StackTrace: {0}; Message: {1}", e.StackTrace, e.Message));
                    }
                }
            }
            // Runs on every path, including with an empty string when neither the download nor the
            // cache gave content.
            Singleton<GameManager>.Instance.serverListData.deserilizeXml(xmlContent);




            string xmlContent2 = string.Empty;
            string strUrl2 = strChsjmydomain;

            // Checked again for the second list, so each list decides between cache and download
            // on its own. For example, if only the first cached file was missing before, it has
            // just been saved and this check can now pass.
            if (CheckHasFetchedToday())
            {
                // 如果上次读取服务器列表是今天，则直接从本地读取，不去网络检查
                xmlContent2 = FileUtils.ReadContentFromPersistantFilepath(strUrl2);
            }
            else
            {
                // 请求本地文件不存在-走远程加载
                strUrl2 = Singleton<GameContents>.Instance.commonConfig.GetStrValue("chsjmydomainURL");
                WWW mydomain = new WWW(strUrl2);
                yield return mydomain;

                if (string.IsNullOrEmpty(mydomain.error))
                {
                    xmlContent2 = mydomain.text;
                }
                else
                {
                    xmlContent2 = FileUtils.ReadContentFromPersistantFilepath(strChsjmydomain);
                }

                if (!string.IsNullOrEmpty(xmlContent2))
                {
                    try
                    {
                        parseResult = XMLParse.XML.parseAsXML(xmlContent2).ToString();
                        SaveXmlToLocal(xmlContent2, strChsjmydomain);
                    }
                    catch (Exception e)
                    {
                        LogModule.Warn(string.Format("StackTrace: {0}; Message: {1}", e.StackTrace, e.Message));
                    }
                }
            }
            Singleton<GameManager>.Instance.serverListData.deserilizeCHSJXml(xmlContent2);

            LogModule.LogDebug("*****************************IsNotDebug");
        }

        // Sorting waits until both lists have been deserialized.
        Singleton<GameManager>.Instance.serverListData.SortData();

        isDataLoaded = true;

        // The fetch time is stamped after every load, including debug loads and loads served from
        // the cache, so the cache stays valid for the rest of that shifted day.
        PlayerPreferenceData.LastServerListFetchTimestamp = Base.TimeStamp.GetUtcNowTimeStamp();
		fetchedTime ++;

		LogModule.LogDebug( "*****************************LoadFinish");
		yield return null;
	}

	//读取onlinestatus信息
	public IEnumerator GetOnlineStatus()
	{
		//300秒更新一次
		if (((Base.TimeStamp.GetUtcNowTimeStampLong()) - lastGetOnlineStatusTimestamp) > 300 || onlineStatDic == null || onlineStatDic.Count == 0)
		{
			LogModule.LogDebug( "*****************************Getting OnlineStatus");
			byte[] info = null;
			string url_onlinestatInfo = Singleton<GameContents>.Instance.commonConfig.GetStrValue("onlineStatusURL");
			WWW onlinestat = new WWW(url_onlinestatInfo);
			
			float curProcess = onlinestat.progress;
			// Stall timer: it resets whenever progress rises and otherwise grows by each frame's
			// deltaTime. Once it exceeds 20 the coroutine ends and the stored table is left as it
			// was. For example, progress stuck at 0.4 for 21 seconds of frames aborts, even if the
			// download had advanced before.
			fGetOnlineStatusFileTime = 0;

			while (!onlinestat.isDone)
			{
				if (curProcess < onlinestat.progress)
				{
					curProcess = onlinestat.progress;
					fGetOnlineStatusFileTime = 0;
					LogModule.LogDebug("*****************************Getting OnlineStatus progress... "+curProcess.ToString());
				}
				else
				{
					fGetOnlineStatusFileTime += Time.deltaTime;
				}

				if (fGetOnlineStatusFileTime > GetOnlineStatusFileTimeout)//已经超过20秒没有进展，放弃本次获取
				{
					LogModule.LogDebug("*****************************Getting OnlineStatus failed");
					yield break;
				}

				yield return new WaitForEndOfFrame();
			}

			if (string.IsNullOrEmpty(onlinestat.error))
			{
				LogModule.LogDebug("*****************************Getting OnlineStatus successfully");
				info = onlinestat.bytes;
			
				System.Text.Encoding unicode = System.Text.Encoding.Unicode;
				// The response bytes are read as GBK and converted to UTF-16, matching the Unicode
				// StreamReader in SetOnlineStatData.
				System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("GBK");
				
				if (info != null)
				{
					byte[] unicodeInfo = System.Text.Encoding.Convert(gb2312, unicode, info);
					
					// The timestamp advances only on a successful, non-null response, so a failed
					// or timed-out request is retried on the next call.
					lastGetOnlineStatusTimestamp = Base.TimeStamp.GetUtcNowTimeStampLong();
					SetOnlineStatData(unicodeInfo);
				}
			}
			else
			{
				LogModule.LogDebug("*****************************Getting OnlineStatus failed");
			}
		}
		yield return null;
	}

	/// <summary>
	/// Rebuilds the table from UTF-16 text, one entry per line. A null buffer leaves existing
	/// entries in place; any other buffer clears them first.
	/// </summary>
	public void SetOnlineStatData(byte[] info)
	{
		byte[] onlineStatBuf = info;
		if (onlineStatBuf == null) return;

		if (onlineStatDic != null)	onlineStatDic.Clear();
		
		MemoryStream _ms = new MemoryStream(onlineStatBuf);
		StreamReader sr = new StreamReader(_ms, System.Text.Encoding.Unicode);
		
		while (!sr.EndOfStream)//当没有读到结尾时循环  read.EndOfStream判断是否读到结尾，true则读到结尾
		{ 
			// Each line has its own try, so a line that throws (for example a non-numeric count)
			// is logged and skipped while later lines still load.
			try
			{
				string str = sr.ReadLine();//读取一行log 
				AddOnlineStat(str);
			}
			catch (Exception ex)
			{
				LogModule.LogDebug(ex.StackTrace);
			}
		}

		sr.Close();
		_ms.Close();
	}

	/// <summary>
	/// A line needs at least three space-separated fields. The first is the key, and the value is
	/// the second field as a truncated percentage of the third. For example, "S1 30 120" stores S1
	/// as (int)(100 × 30 / 120) = 25. Lines with fewer fields are ignored.
	/// </summary>
	private void AddOnlineStat(string info)
	{
		if (onlineStatDic == null)
			onlineStatDic = new Dictionary<string, int>();
		
		//info格式：[公会名称 自由模式人数 全部人数]
		string[] statInfoList = info.Split(' ');
		if (statInfoList.Length >= 3)
		{
			try
			{
				int stat = (int)(100.0f * float.Parse(statInfoList[1]) / float.Parse(statInfoList[2]));
				// A repeated key makes Add throw ArgumentException, which is logged here, so the
				// first line with a given name wins.
				onlineStatDic.Add(statInfoList[0], stat);
			}
			catch(System.ArgumentException e)
			{
				LogModule.LogDebug(e.StackTrace);
			}
		}
	}
	
	/// <summary>
	/// Returns -1 only while no table exists. Once a table has been created, an unknown name
	/// returns 0, because TryGetValue sets the out value to its default when the key is missing.
	/// </summary>
	public int GetOnlineStat(string name)
	{
		int stat = -1;
		if (onlineStatDic != null)
			onlineStatDic.TryGetValue(name, out stat);
		return stat;
	}
	private Dictionary<string, int> onlineStatDic = null;
	private float fGetOnlineStatusFileTime = 0;
	private const float GetOnlineStatusFileTimeout = 20f;
	private long lastGetOnlineStatusTimestamp = 0;

	/// <summary>
	/// Loads the version config.
	/// </summary>
	/// <param name="content">Content.</param>
	private void LoadVersionConfig(string content)
	{
		XMLParse.XMLTag xmlContent = XMLParse.XML.parseAsXML(content);
		if (string.Equals(xmlContent.name, rootTag, StringComparison.OrdinalIgnoreCase))
		{
			versionDataList.Clear();
			
			List<XMLParse.XMLTag> versionConfig = new List<XMLParse.XMLTag>();
			versionConfig = xmlContent.allInside(versionTag);
			if (versionConfig.Count > 0)
			{
				for (int i = 0; i < versionConfig.Count; i++)
				{
					VersionXmlData data = new VersionXmlData();
					XMLParse.XMLTag versionControl = versionConfig[i];
					
					// version id
					XMLParse.XMLTag channelNode = versionControl.inside(versionIDTag);
					if( channelNode != null )
					{
						data.versionID = Convert.ToInt32(channelNode.content);
					}
					
					// version name
					XMLParse.XMLTag levelNode = versionControl.inside(versionNameTag);
					if( levelNode != null )
					{
						data.versionName = levelNode.content;
					}
					
					versionDataList.Add(data);
				}
			}
		}
	}

	/// <summary>
    /// 生成xml文件
    /// </summary>
    /// <param name="content"></param>
    private void CreateXML(string content)
    {
        StreamWriter writer;
        FileInfo t = new FileInfo(Application.streamingAssetsPath + "/xmlConfig.xml");
        if (!t.Exists)
        {
            writer = t.CreateText();
        }
        else
        {
            t.Delete();
            writer = t.CreateText();
        }
        writer.Write(content);
        writer.Close();
        LogModule.LogDebug("File written.");
    }

    /// <summary>
    /// 检查今天是否有从网络上拉取过服务器信息
    /// 只能用UTC时间 不能用本地UTC时间
    /// </summary>
    /// <returns></returns>
    private bool CheckHasFetchedToday()
    {
		DateTime lastFetchTime = Base.TimeStamp.StampToDateTime(!string.IsNullOrEmpty(PlayerPreferenceData.LastServerListFetchTimestamp) ? ((int.Parse(PlayerPreferenceData.LastServerListFetchTimestamp) - 14400)).ToString() : "0");
		DateTime utcNow = Base.TimeStamp.StampToDateTime((Base.TimeStamp.GetUtcNowTimeStampLong() - 14400).ToString());
        return lastFetchTime.Date==utcNow.Date
                && FileUtils.IsFileExist(Base.PahtUtils.PersistentDataPath() + "/" + strMydomain)
                && FileUtils.IsFileExist(Base.PahtUtils.PersistentDataPath() + "/" + strChsjmydomain);
    }

    /// <summary>
    /// 保存从网络上拉下来的服务器列表到本地
    /// </summary>
    /// <param name="content"></param>
    private void SaveXmlToLocal(string content, string filename)
    {
        FileUtils.WriteStringToFile(Base.PahtUtils.PersistentDataPath() + "/" + filename, content);
    }
		
}
