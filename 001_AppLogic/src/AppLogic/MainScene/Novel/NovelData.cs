/*
 * Keeps the novel and article catalogue, the chapter list of each novel and the reading progress
 * in memory, and mirrors them to XML files under the app's persistent data folder. PostRequest
 * sends a JSON POST through Unity's WWW, stores the reply text in dicReceivedContent under the
 * request uid, and hands it to PostReceived. PostReceived picks a parser by uid: titles (0),
 * chapter lists (1), an update check (2) or one chapter's text (3). Parsed titles are merged into
 * novelTitles and chapter lists into dicNovelContents_nid_type, both keyed by nid plus type
 * through GetNovelKey, and are then rewritten to disk; results reach other code through
 * MessageHelper broadcasts. SortNovelTitle reads the per-account progress files back to order the
 * catalogue by last open time.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using XMLParse;
using System.Collections;
using UnityEngine;
using System.Net;
using LitJson;

namespace AppLogic.MainScene.Novel
{	
	public class NovelData 
	{
        public enum NovelType
        {
            Novel          = 1,
            Info           = 2,
        };
		
		public enum NovelStatus
		{
			Create 	= 0,	///< 创作中
			Underway= 1,	///< 连载中
			Stop	= 2,	///< 暂停
			Finish	= 3,	///< 已完结 
		};
		
		public enum ChapterStatus
		{
			NoNew	= 0,	///< 章节无更新
			IsNew 	= 1,	///< 有新章节
		} 
		
		/// <summary>
		/// Null until the first title is merged, and null again after Clear; UpdateNovelItem
		/// creates it, and entries are matched by uNID together with usType.
		/// </summary>
		public List<NovelTitle> novelTitles;  //小说或文章的列表
		/// <summary>
		/// Chapter lists cached per novel, keyed by GetNovelKey(nid, type) such as "12_1". Filled
		/// from server replies and lazily from Novel_contents.xml files, and set to null by Clear.
		/// </summary>
		public Dictionary<string, List<NovelContent> > dicNovelContents_nid_type = new Dictionary<string, List<NovelContent> >();

		/// <summary>
		/// Ends with a slash, so file names and per-novel folder names are appended directly;
		/// reading progress is stored elsewhere, under a per-account folder.
		/// </summary>
		private string _strFilePath = Base.PahtUtils.PersistentDataPath() + "/NovelData/";	//保存的路径
		private const string filenameTitlePrefix	= "Novel_title.xml";
		private const string filenameContentPrefix	= "Novel_contents.xml";
		
		/// <summary>
		/// Formatted with the novel key, so nid 7 and type 1 give novel_progress_7_1.xml.
		/// </summary>
		private const string readingProgressDataFilename = "novel_progress_{0}.xml";

        /// <summary>
        /// Largest title uTime seen so far, kept as text. Raised while parsing server titles, and
        /// read from and written to the root of the title file.
        /// </summary>
        private string strTimestamp;
		
	/// Xml 节点名称 
	/// data xml.head 
		private const string rootTag = "root";
	///novel title
	#region novel title
		private const string nidTag			= "nid";
		private const string nameTag 		= "name";
		private const string imgTag			= "img";
		private const string numberofwordsTag = "numberofwords";
		private const string statusTag		= "status";
		private const string authorTag		= "author";
		private const string typeTag		= "type";
		private const string timeTag		= "time";
		private const string hadDownloadTag = "haddownload";
		private const string canDownloadTag = "candownload";
        private const string showChangeTag = "showChange";
        private const string contentUpdateTimeTag = "contentupdatetime";
        
        /// <summary>
        /// Returns "0" while no timestamp has been loaded or received, so callers get a value even
        /// before any titles exist.
        /// </summary>
        public string LastTitleUpdateTimestamp {
            get {
                if (!string.IsNullOrEmpty(strTimestamp))
                {
                    return strTimestamp;
                }
                else
                {
                    return "0";
                }
            }
        }

		private const string novel_titleTag = "novel_title";
	#endregion
	///novel content 
	#region novel content
		private const string contentIdTag	= "id";
		private const string enameTag		= "ename";
		private const string eIdTag			= "eid";
		private const string listTag		= "list";
		/// <summary>
		/// Shared by title and chapter entries; both store their usNew value under this tag.
		/// </summary>
		private const string newTag			= "new";
		private const string chapterTag		= "chapter";
		private const string urlTag			= "url";
		private const string novel_contentTag= "novel_content";
	#endregion 
	/// progress data
	#region format of novel_progress_data.xml
		private const string episodeTag		= "episode";
		private const string progressTag	= "progress";
		private const string lastOpenTimeTag = "lastopentime";
		private const string timestampTag = "timestamp";
	#endregion
	
	public const string signkey = "YOUR_SIGN_KEY";

    /// <summary>
    /// Blocking HttpWebRequest variant. It posts pdic as a JSON object with the ACTION header,
    /// reads the reply in 1024-character chunks until ContentLength is reached or the stream ends,
    /// and stores the text in dicReceivedContent[uid].
    /// </summary>
    [Obsolete("导致IOS发送HTTP时卡死，请用PostRequest()")]
    public IEnumerator PostRequestWebRequest(string strUrl, string strAction, Dictionary<string, string> pdic, uint uid, Hashtable hst = null)  {
        yield return 0;
        // Reset first, so a failure anywhere below leaves a null entry rather than an earlier
        // reply; exceptions are only logged.
        dicReceivedContent[uid] = null;
		//http request 
        try{ 
		
		StringBuilder strContent = new StringBuilder();
		Encoding myencoding = Encoding.GetEncoding("UTF-8");
		 
		HttpWebRequest httpwr = (HttpWebRequest)WebRequest.Create(strUrl);
		httpwr.Method = "POST";
		httpwr.Headers.Set("ACTION",strAction);
        httpwr.ContentType = "application/json";
		
		if(pdic!=null && pdic.Count>0){
			Stream wrStream = httpwr.GetRequestStream();
            JsonData jdin = new JsonData();
            foreach (KeyValuePair<string, string> vp in pdic)
            {
                jdin[vp.Key] = vp.Value;
            }
            string strjdin = JsonMapper.ToJson(jdin);	
			byte[] bdInMsg = myencoding.GetBytes(strjdin);
			wrStream.Write(bdInMsg,0,bdInMsg.Length);
			wrStream.Close();
		}
		
		long nReceivedLen = 0;
		char[] c_buffer = new char[1024];
		
		HttpWebResponse wbres =(HttpWebResponse)httpwr.GetResponse();
		long contentlength = wbres.ContentLength;
		
		Stream rStream = wbres.GetResponseStream();
		StreamReader rStreamReader = new StreamReader(rStream, myencoding);
		// A negative ContentLength means the length is unknown, so the loop then runs until Read
		// returns no characters.
		while(contentlength < 0 || nReceivedLen<contentlength){
			
			int readLen = rStreamReader.Read(c_buffer, 0, 1024);
			if (readLen <= 0)
				break;
			strContent.Append(c_buffer,0,readLen);
			nReceivedLen += readLen;
            LogModule.LogDebug((NovelPostType)(int)uid + " msg received : " + ((double)nReceivedLen / (double)contentlength * 100d) + "%");
		}
		rStreamReader.Close(); 
		rStream.Close();
		
		dicReceivedContent[uid] = strContent.ToString();
        }catch(Exception e){ 
			LogModule.Warn(e.StackTrace);
        }
    }

    /// <summary>
    /// Coroutine that has to be started by a MonoBehaviour. It posts pdic as a JSON object with the
    /// ACTION header and, once WWW stops, passes the outcome to PostReceived with the same uid and
    /// hst. hst carries context such as the NovelTitle under "noveltitle" and, for uid 3, the
    /// episode and chapter values.
    /// </summary>
    public IEnumerator PostRequest(string strUrl, string strAction, Dictionary<string, string> pdic, uint uid, Hashtable hst = null) 
	{
		// Clears any earlier reply for this uid, so PostReceived cannot mistake stale text for
		// this request's answer.
		if (dicReceivedContent.ContainsKey(uid))
		{
			dicReceivedContent[uid] = null;
		}
		Encoding myencoding = Encoding.GetEncoding("UTF-8");

		Dictionary<string, string> dicHead = new Dictionary<string, string>();
		dicHead["Content-type"] = "application/json";
		dicHead["ACTION"] = strAction;

		JsonData vtDic = new JsonData();
		// Every value is sent as a JSON string; for example key a with value 5 becomes {"a":"5"},
		// not a number.
		foreach (KeyValuePair<string, string> vp in pdic)
		{
			vtDic[vp.Key] = vp.Value;
		}

		string jsonVtDic = null;
		try{
			jsonVtDic = JsonMapper.ToJson(vtDic);	
		}catch(Exception e){
			LogModule.Error("NovelData.PostRequest Except:{0} stack:{1}",e.ToString(),e.StackTrace);
			// Ends the coroutine without calling PostReceived, so no result message is broadcast
			// for this request.
			yield break; 
		}


		byte[] iMsg = myencoding.GetBytes(jsonVtDic);

		
		// Supplying a body makes WWW issue a POST with the given headers.
		WWW www = new WWW(strUrl,iMsg,dicHead);
		float time = 0;
		float progress = 0;
		bool bSuccess = false;
		// Watches for a stall. time counts seconds during which progress has not moved by 0.001 or
		// more. The loop gives up once an error is reported or 10 such seconds have passed.
		while (!www.isDone)
		{
			yield return new WaitForEndOfFrame();
			// While there is no error and the stall is under 10 seconds, progress is only tracked.
			if (string.IsNullOrEmpty(www.error) && time < 10)
			{
                LogModule.LogDebug((NovelPostType)(int)uid + " msg received : " + (www.progress * 100f) + "%");
				if (progress < www.progress)
				{
					progress = www.progress;
				}
				
			}
			else
			{
                // Reached on a reported error or once time reaches 10. The request is disposed and
                // www set to null, so the check after the loop reports failure.
                LogModule.Warn(www.error);
				www.Dispose();
				www = null;
				break;
			}
			if (Mathf.Abs(progress-www.progress)< 0.001f)
			{
				time += Time.deltaTime;
			}
			else
			{
				time = 0;
			}

			
		}
		// Success needs a finished request with no error text. Only then is the reply stored, so
		// on failure the entry stays null or absent and PostReceived takes its failure path.
		if (www != null && www.isDone && string.IsNullOrEmpty(www.error))
		{
			bSuccess = true;
			dicReceivedContent[uid] = www.text;
		}
		// Called on success and failure alike.
		PostReceived(uid,bSuccess,hst);
	}

    /// <summary>
    /// Dispatches a stored reply by uid: 0 merges titles, 1 merges one novel's chapter list, 2
    /// checks a title for updates and 3 saves one chapter's text. Any exception, including the
    /// missing-reply case, is logged and turned into a failure broadcast for that uid. A uid
    /// outside 0 to 3 broadcasts nothing.
    /// </summary>
    private void PostReceived(uint uid,bool bSuccess, Hashtable hst)
    {
        try
        {
            string strReceivedContent = null;
            // With no stored reply for this uid the request failed; the catch below broadcasts it.
            if (!dicReceivedContent.TryGetValue(uid, out strReceivedContent) || strReceivedContent == null)
            {
                throw new InvalidOperationException("no reply for " + (NovelPostType)(int)uid);
            }
            JsonData jd = JsonMapper.ToObject(strReceivedContent);
            
            switch (uid)
            {
                case 0:
                    {
                        NovelTitlesJsonDataToLocalData(jd);
                        MessageHelper.Broadcast(MessageName.NovelTitleReceived, bSuccess);
                        break;
                    }
                case 1:
                    {
						bool bTaggedNid = false;
                        uint nid = 0;
						ushort type = 0;
						if (hst != null && hst.ContainsKey("noveltitle"))
                        {
							NovelTitle ntinfo = hst["noveltitle"] as NovelTitle;
							nid = ntinfo.uNID;
							type = ntinfo.usType;
							// Stamps the title with the current UTC time before parsing.
							// uContentsUpdateTime therefore changes on this shared NovelTitle
							// object even when the reply carries no chapters.
							uint.TryParse(Base.TimeStamp.GetUtcNowTimeStamp(), out ntinfo.uContentsUpdateTime);
							bTaggedNid = NovelContentJsonDataToLocalData(jd, nid,type);
						}
						// Success requires both a completed request and at least one non-empty
						// chapter list in the reply.
						MessageHelper.Broadcast(MessageName.NovelContentReceived, bSuccess && bTaggedNid, nid, type);
                        break;
                    }
                case 2:
                    {
						bool bHadCompareNid = false;
						uint nid = 0;
						ushort type = 0;
						if (hst != null && hst.Contains("noveltitle"))
						{
							NovelTitle ntinfo = hst["noveltitle"] as NovelTitle;
							bHadCompareNid = AnalyzeChangesInTitles(jd, ntinfo);
							nid = ntinfo.uNID;
							type = ntinfo.usType;
						}
						// On success, AnalyzeChangesInTitles has already broadcast
						// NovelCheckUpdatesInTitlesReceived, so this case only reports failure
						// here.
						if (!bHadCompareNid)
						{
							MessageHelper.Broadcast(MessageName.NovelContentReceived, false, nid, type);
						}
                        break;
                    }
                case 3:
                    {
						bool bChapter = false;
                        uint nid = 0;
						ushort type = 0;

						if (hst != null && hst.ContainsKey("noveltitle"))
                        {
							NovelTitle ntinfo = hst["noveltitle"] as NovelTitle;
                            nid = ntinfo.uNID;
							type = ntinfo.usType;
							uint uEpisode = 0;
							if (hst.ContainsKey(episodeTag))
							{
								// hst values go through ToString, so numbers and numeric strings
								// both work; an unparsable value leaves 0.
								uint.TryParse(hst[episodeTag].ToString(), out uEpisode);
							}
							uint uChapter = 0;
							if (hst.ContainsKey(chapterTag))
							{
								uint.TryParse(hst[chapterTag].ToString(), out uChapter);
							}
							
							// The episode and chapter select which cached chapter entry supplies
							// the file name the text is saved under.
							bChapter = ApplyNovelChapterDataChange(jd, ntinfo, uEpisode, uChapter);
						}
						MessageHelper.Broadcast(MessageName.NovelTextRecive, bSuccess && bChapter, nid, type);
						break;
                    }
            }
        }
        catch (Exception ex)
        {
            LogModule.Error("NovelData PostReceived Exception:{0}, Stack:{1}", ex.Message, ex.StackTrace);
            uint nid = 0;
            ushort type = 0;
            // A Hashtable indexer returns null for a missing key, so a request without
            // "noveltitle" reports nid 0 and type 0.
            NovelTitle ntinfo = hst != null ? hst["noveltitle"] as NovelTitle : null;
            if (ntinfo != null)
            {
                nid = ntinfo.uNID;
                type = ntinfo.usType;
            }
            switch (uid)
            {
                case 0:
                    MessageHelper.Broadcast(MessageName.NovelTitleReceived, false);
                    break;
                case 1:
                case 2:
                    MessageHelper.Broadcast(MessageName.NovelContentReceived, false, nid, type);
                    break;
                case 3:
                    MessageHelper.Broadcast(MessageName.NovelTextRecive, false, nid, type);
                    break;
            }
        }

    }
	/// <summary>
	/// Parses a titles reply shaped as {code, msg, datas:[...]}; a nonzero code is logged and
	/// nothing changes. Each entry in datas becomes a NovelTitle merged through UpdateNovelItem.
	/// The whole list is written to the title file once after the loop, and only when datas is a
	/// non-empty array.
	/// </summary>
	private void NovelTitlesJsonDataToLocalData(JsonData data) 
	{
		if (data == null)
			return;
		if (data.IsObject)
		{
			if (data.Keys.Contains("code"))
			{
				// A missing code counts as success. A code that is present but not an integer also
				// makes TryParse set resquestCode to 0, so it is treated the same way.
				int resquestCode = -1;
				int.TryParse(data["code"].ToString(), out resquestCode);
				if (resquestCode != 0)
				{
					LogModule.Warn("ReqTitle Returen code:{0}, msg:{1}",resquestCode, data["msg"] != null ? data["msg"].ToString() : "msg is null");
					return;
				}
			}

			if (data.Keys.Contains("datas"))
			{
				JsonData jd = data["datas"];
				if (jd != null)
				{
					if (jd.IsArray && jd.Count > 0)
					{
						for (int i = 0; i < jd.Count; i++)
						{
							
							NovelTitle nt = new NovelTitle();
							JsonData jdinner = jd[i];
							if (jdinner.Keys.Contains(nidTag) && jdinner[nidTag] != null)
							{
								uint.TryParse(jdinner[nidTag].ToString(), out nt.uNID);
							}
							
							if (jdinner.Keys.Contains(nameTag) && jdinner[nameTag] != null)
							{
								nt.strName = jdinner[nameTag].ToString();
							}

							// Server field names differ from the local XML tags: url feeds
							// strImgURL, count feeds uNumberOfWords and auth feeds strAuthor.
							if (jdinner.Keys.Contains("url") && jdinner["url"] != null)
							{
								nt.strImgURL = jdinner["url"].ToString();
							}
							if (jdinner.Keys.Contains("count") && jdinner["count"] != null)
							{
								uint.TryParse(jdinner["count"].ToString(), out nt.uNumberOfWords);
							}
							if (jdinner.Keys.Contains("status") && jdinner["status"] != null)
							{
								ushort.TryParse(jdinner["status"].ToString(), out nt.usStat);
							}

							if (jdinner.Keys.Contains("auth") && jdinner["auth"] != null)
							{
								nt.strAuthor = jdinner["auth"].ToString();
							}
							if (jdinner.Keys.Contains("type") && jdinner["type"] != null)
							{
								ushort.TryParse(jdinner["type"].ToString(), out nt.usType);
							}
							if (jdinner.Keys.Contains("time") && jdinner["time"] != null)
							{
								uint.TryParse(jdinner["time"].ToString(), out nt.uTime);
							}
							if (jdinner.Keys.Contains("new") && jdinner["new"] != null)
							{
								ushort.TryParse(jdinner["new"].ToString(), out nt.usNew);
							}
							// Every title arriving from the server is marked downloadable and
							// flagged to show a change.
							nt.bCanDownLoad = true;
							nt.bShowChangeFlag = true;

							UpdateNovelItem(nt);

							// Tracks the newest title time: with strTimestamp "1500" and entries
							// of time 1400 and 1600, it ends as "1600". A null or non-numeric
							// strTimestamp parses as 0, so the first entry with a positive time
							// replaces it.
							uint uTime = 0;
							uint.TryParse(strTimestamp,out uTime);
							if (uTime < nt.uTime)
							{
								strTimestamp = nt.uTime.ToString();
							}
						}
						WriteTitleDataToFile();
					}
				}
			}
		}

	}

	/// <summary>
	/// Parses a chapter-list reply for the novel nid/type into NovelContent items keyed by uFile,
	/// merges them into the cache, then rewrites that novel's Novel_contents.xml. Returns true when
	/// at least one item carries a non-empty list, and false on null data, a nonzero code or no
	/// chapters.
	/// </summary>
	private bool NovelContentJsonDataToLocalData(JsonData data, uint nid, ushort type)
	{
		bool bRst = false;
		if (data == null)
			return bRst;
		if (data.IsObject)
		{
			if (data.Keys.Contains("code"))
			{
				int resquestCode = -1;
				int.TryParse(data["code"].ToString(), out resquestCode);
				if (resquestCode != 0)
				{
					return bRst;
				}
			}
			
			if (data.Keys.Contains("datas"))
			{
				JsonData jd = data["datas"];
				if (jd != null)
				{
					if (jd.IsArray && jd.Count > 0)
					{
						for (int i = 0; i < jd.Count; i++)
						{

							NovelContent ntdia = new NovelContent();
							JsonData jdinner = jd[i];

							if (jdinner.Keys.Contains("file_name"))
							{
								ntdia.strFile_name = jdinner["file_name"].ToString();
							}
							if (jdinner.Keys.Contains("file"))
							{
								uint.TryParse(jdinner["file"].ToString(), out ntdia.uFile);
							}
							if (jdinner.Keys.Contains("list"))
							{
								JsonData jdinner1 = jdinner["list"];
								if (jdinner1 != null && jdinner1.IsArray && jdinner1.Count > 0)
								{
									bRst = true;
									for (int j = 0; j < jdinner1.Count; j++)
									{
										JsonData jdinner2 = jdinner1[j];
										NovelContentChapterListUnit nl = new NovelContentChapterListUnit();
										// Each chapter records the episode id it belongs to.
										nl.uEId = ntdia.uFile;
										if (jdinner2.Keys.Contains("name"))
										{
											nl.strName = jdinner2["name"].ToString();
										}
										if (jdinner2.Keys.Contains("new"))
										{
											ushort.TryParse(jdinner2["new"].ToString(), out nl.usNew);
										}
										if (jdinner2.Keys.Contains("chapter"))
										{
											uint.TryParse(jdinner2["chapter"].ToString(), out nl.uChapter);
										}
										// Derives the local file name for the chapter text: file 3
										// and chapter 12 give "3_12.txt".
										// ApplyNovelChapterDataChange saves under it and
										// LoadLocalContentText reads it.
										nl.strUrl = string.Format("{0}_{1}.txt", ntdia.uFile, nl.uChapter);
										if (ntdia.lists == null)
										{
											ntdia.lists = new List<NovelContentChapterListUnit>();
										}
										ntdia.lists.Add(nl);

									}
								}
							}

							// Items without a list are merged too, and they overwrite the lists of
							// a cached item with the same uFile.
							UpdateNovelContentItem(ntdia, nid, type);
						}
						WriteContentDataToFile(nid, type);
					}
					
				}
			}
		}
		return bRst;
	}

    /// <summary>
    /// Treats a reply as carrying updates when its code is 0 or absent and datas is a non-empty
    /// array; the entries themselves are not read. On that result the title becomes downloadable
    /// and NovelCheckUpdatesInTitlesReceived is broadcast with it.
    /// </summary>
    private bool AnalyzeChangesInTitles(JsonData data, NovelTitle ntinfo)
    {
        if (data == null)
            return false;
        if (data.IsObject)
        {
            if (data.Keys.Contains("code"))
            {
                int resquestCode = -1;
                int.TryParse(data["code"].ToString(), out resquestCode);
                if (resquestCode != 0)
                {
                    return false;
                }
            }

            if (data.Keys.Contains("datas"))
            {
                JsonData jd = data["datas"];
                if (jd != null)
                {
                    if (jd.IsArray && jd.Count > 0)
                    {
                        ntinfo.bCanDownLoad = true;
                        MessageHelper.Broadcast(MessageName.NovelCheckUpdatesInTitlesReceived, ntinfo);
                        return true;
                    }

                }
            }
        }
        return false;
    }

    /// <summary>
    /// 小说文章收到的数据
    /// </summary>
    /// <param name="data">Data.</param>
    private bool ApplyNovelChapterDataChange(JsonData data,NovelTitle ntinfo, uint uEpisode, uint uChapter)
    {
        // Here datas is one object, not an array, with title, content as HTML paragraphs, utime,
        // num and type. The text is saved only when the episode and chapter are found in the
        // novel's chapter list, which GetContentsByNIDandType may load from disk; the return value
        // says whether it was saved.
        if (data == null)
            return false;
		bool bRst = false;
        if (data.IsObject)
        {
            if (data.Keys.Contains("code"))
            {
                int resquestCode = -1;
                int.TryParse(data["code"].ToString(), out resquestCode);
                if (resquestCode != 0)
                {
                    return false;
                }
            }
            if (data.Keys.Contains("datas"))
            {
                JsonData jd = data["datas"];
                // On a JSON object, Count is the number of its keys.
                if (jd != null && jd.Count > 0)
                {
                    ApplyNovelChangesResponseData atData = new ApplyNovelChangesResponseData();
                    if (jd.Keys.Contains("title"))
                    {
						atData.strTitle = jd["title"].ToString();
                    }

                    if (jd.Keys.Contains("content"))
                    {
                        atData.strText = jd["content"].ToString();
						// Turns HTML paragraphs into indented lines: "<p>a</p><p>b</p>" becomes
						// the indent, a, a newline, the indent, b and a newline.
						atData.strText = atData.strText.Replace("<p>", "　　");
						atData.strText = atData.strText.Replace("</p>", "\n");
						// Makes sure the text starts with the indent even when the first paragraph
						// had no opening p tag.
						if (!atData.strText.StartsWith("　　"))
						{
							atData.strText = "　　" + atData.strText;
						}
                    }
                    if (jd.Keys.Contains("utime"))
                    {
						uint.TryParse(jd["utime"].ToString(), out atData.uTime);
                    }
                    if (jd.Keys.Contains("num"))
                    {
						uint.TryParse(jd["num"].ToString(), out atData.uNum);
                    }
                    if (jd.Keys.Contains("type"))
                    {
                        ushort.TryParse(jd["type"].ToString(), out atData.usType);
                    }


                    List<NovelContent> contents = GetContentsByNIDandType(ntinfo.uNID, ntinfo.usType);
                    if (contents != null)
                    {
                        // The episode is matched against uFile and the chapter against uChapter,
                        // the same ids that were written into each chapter's strUrl.
                        NovelContent nlist = contents.Find(ncitem => ncitem.uFile.Equals(uEpisode));
                        if (nlist != null && nlist.lists != null)
                        {
                            int index = nlist.lists.FindIndex(item => item.uChapter.Equals(uChapter));
                            if (index >= 0)
                            {
                                // The file name comes from the cached chapter's strUrl, so the
                                // text lands at GetNovelTextUrl(nid, type, strUrl), where
                                // LoadLocalContentText looks.
                                SaveNovelContextToFile(ntinfo.uNID, ntinfo.usType, uEpisode, uChapter, atData.strText, nlist.lists[index].strUrl);
                                bRst = true;
                            }
                        }
                    }
                }
            }
        }
		return bRst;
    }

    /// <summary>
    /// 更新一个title项
    /// </summary>
    /// <param name="info">Info.</param>
    public void UpdateNovelItem(NovelTitle info) 
	{
		// Merges by uNID plus usType. An existing entry keeps its object identity, so references
		// held elsewhere, such as the NovelTitle passed in hst, see the new values. Its
		// lLastOpenDate, bHadDownLoad and uContentsUpdateTime survive because they are copied into
		// info first. A new pair is appended.
		if (info == null)
			return;
		if (novelTitles == null)
		{
			novelTitles = new List<NovelTitle>();	
		}	
		int index = novelTitles.FindIndex(item => item.uNID.Equals(info.uNID) && item.usType.Equals(info.usType));
		if (index >= 0)
		{
			info.lLastOpenDate = novelTitles[index].lLastOpenDate;
			info.bHadDownLoad = novelTitles[index].bHadDownLoad;
			info.uContentsUpdateTime = novelTitles[index].uContentsUpdateTime;
			NovelTitle nt = novelTitles[index];

			nt.usType = info.usType;
			nt.bCanDownLoad = info.bCanDownLoad;
			nt.bShowChangeFlag = info.bShowChangeFlag;
			nt.strAuthor = info.strAuthor;
			nt.strImgURL = info.strImgURL;
			nt.strName = info.strName;
			nt.uContentsUpdateTime = info.uContentsUpdateTime;

			nt.uNID = info.uNID;
			nt.uNumberOfWords = info.uNumberOfWords;
			nt.uTime = info.uTime;
			nt.usNew = info.usNew;
			nt.usStat = info.usStat;
			
		}
		else 
		{
			novelTitles.Add(info);
		}
	}

    /// <summary>
    /// 获取本地的内容情节数据。若没有通过名字和类型获取，返回null
    /// </summary>
    /// <returns>The contents by name and type.</returns>
    /// <param name="uNID">U NI.</param>
    /// <param name="usType">Us type.</param>
	public List<NovelContent> GetContentsByNIDandType(uint uNID, ushort usType)
	{
        // Checks the cache first; on a miss it loads that novel's Novel_contents.xml and checks
        // again. Returns null when neither has the novel, or when Clear has set the cache to null.
        List<NovelContent> listNovelContents = null;

        if (dicNovelContents_nid_type != null)
        {
            dicNovelContents_nid_type.TryGetValue(GetNovelKey(uNID, usType), out listNovelContents);
            if (listNovelContents == null)
            {
                LoadLocalContentXMLData(uNID, usType);
                dicNovelContents_nid_type.TryGetValue(GetNovelKey(uNID, usType), out listNovelContents);
            }
        }
        return listNovelContents;
    }

    /// <summary>
    /// 判断指定小说的DB中是否存在
    /// </summary>
    /// <param name="uNID"></param>
    /// <param name="usType"></param>
    /// <returns></returns>
    public bool CheckContentsExistByNIDandType(uint uNID, ushort usType)
    {
        // Only tests whether the novel's chapter list file exists on disk; the in-memory cache is
        // not consulted.
        return FileUtils.IsFileExist(_strFilePath + GetNovelKey(uNID, usType) + "/" + filenameContentPrefix);
    }

    /// <summary>
    /// 通过  nid + type  更新一个文章项
    /// </summary>
    /// <param name="info">Info.</param>
	public void UpdateNovelContentItem(NovelContent info, uint uNID, ushort usType)
	{
        if (info == null)
			return;
        if (dicNovelContents_nid_type == null)
        {
            dicNovelContents_nid_type = new Dictionary<string, List<NovelContent>>();
        }
        List<NovelContent> contents = null;
        string strkey = GetNovelKey(uNID, usType);
		dicNovelContents_nid_type.TryGetValue(strkey, out contents);
        if (contents == null)
		{
            contents = new List<NovelContent>();
            contents.Add(info);
            dicNovelContents_nid_type[strkey] = contents;
		}
		else 
		{
            int index = contents.FindIndex(item => item.uFile.Equals(info.uFile));
			if (index >= 0)
			{
                NovelContent nt = contents[index];
                nt.lists = info.lists;
                nt.strFile_name = info.strFile_name;
                nt.uFile = info.uFile;

            }
            else 
            {
                contents.Add(info);
            }
		}
	}

    /// <summary>
    /// 从本地加载的内容情节数据。
    /// </summary>
    /// <param name="uNID">U NI.</param>
    /// <param name="usType">Us type.</param>
    public void LoadLocalContentXMLData(uint uNID, ushort usType)
    {
        // Reads <base>/<nid>_<type>/Novel_contents.xml into the cache and does nothing if the file
        // is missing. The root tag name is compared case-insensitively. Each novel_content element
        // becomes a NovelContent merged through UpdateNovelContentItem, so cached lists for the
        // same episode are overwritten by the file's.
        FileUtils.CheckTargetDirectory(_strFilePath);
        string strFilePath = _strFilePath + GetNovelKey(uNID, usType) + "/" +filenameContentPrefix;
        if (FileUtils.IsFileExist(strFilePath))
        {
            FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader sr = new StreamReader(fs);
            string str1 = sr.ReadToEnd();
            sr.Close();
            fs.Close();
            XMLTag root = XML.parseAsXML(str1);
            if (string.Equals(root.name, rootTag, StringComparison.CurrentCultureIgnoreCase))
            {
                List<XMLTag> xmlChild = root.allInside(novel_contentTag);
                if (xmlChild.Count > 0)
                {
                    for (int i = 0; i < xmlChild.Count; i++)
                    {
                        XMLTag csn = xmlChild[i];
                        NovelContent nc = new NovelContent();
                        XMLTag csnaName = csn.inside(enameTag);
                        if (csnaName != null)
                        {
							nc.strFile_name = csnaName.content;
                        }

                        XMLTag csnaId = csn.inside(eIdTag);
                        if (csnaId != null)
                        {
                            uint.TryParse(csnaId.content, out nc.uFile); ;
                        }
                        // Lists loaded from disk are never null, even for an episode with no list
                        // elements.
                        if (nc.lists == null)
                        {
                            nc.lists = new List<NovelContentChapterListUnit>();
                        }
                        List<XMLTag> listTags = csn.allInside(listTag);
                        if (listTags != null && listTags.Count > 0)
                        {
                            for (int j = 0; j < listTags.Count; j++)
                            {
                                XMLTag csnl = listTags[j];
                                NovelContentChapterListUnit nl = new NovelContentChapterListUnit();
                                nl.uEId = nc.uFile;
                                XMLTag csnlName = csnl.inside(nameTag);
                                if (csnlName != null)
                                {
                                    nl.strName = csnlName.content;
                                }
                                XMLTag csnlNew = csnl.inside(newTag);
                                if (csnlNew != null)
                                {
                                    ushort.TryParse(csnlNew.content, out nl.usNew);
                                }

                                XMLTag csnlId = csnl.inside(chapterTag);
                                if (csnlId != null)
                                {
                                    uint.TryParse(csnlId.content, out nl.uChapter);
                                }

                                XMLTag csnlurl = csnl.inside(urlTag);
                                if (csnlurl != null)
                                {
                                    nl.strUrl = csnlurl.content;
                                }
                                nc.lists.Add(nl);
                            }
                        }

                        UpdateNovelContentItem(nc, uNID, usType);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 从本地加载具体的情节内容。
    /// </summary>
    /// <returns>The local content text.</returns>
    /// <param name="uId">U identifier.</param>
    /// <param name="usType">Us type.</param>
    /// <param name="strRelativeUrl">String relative URL.</param>
    public string LoadLocalContentText(uint uId, ushort usType, string strRelativeUrl)
    {
		// Returns the text saved by SaveNovelContextToFile for the same nid, type and relative
		// path, or an empty string when the file does not exist.
		string strContent = string.Empty;
        string strFilePath = GetNovelTextUrl(uId, usType, strRelativeUrl);

        if(FileUtils.IsFileExist(strFilePath))
        {
            FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader sr = new StreamReader(fs);
            StringBuilder sb = new StringBuilder();
            // Reads one character at a time until Read returns -1 at the end of the stream.
            int n1 = sr.Read();
            while (n1 != -1)
            {
                sb.Append(Convert.ToChar(n1));
                n1 = sr.Read();
            }
            sr.Close();
            fs.Close();
		    strContent = sb.ToString();
        }
		return strContent;
    }

	/**
	*从本地加载title数据。
    * 停止使用
	*/
    public void LoadLocalData()
    {
        FileUtils.CheckTargetDirectory(_strFilePath);
        // Looks for the title file name with ".json" appended, that is Novel_title.xml.json, in
        // the same folder.
        string strFilePath = _strFilePath + filenameTitlePrefix + ".json";
        if (FileUtils.IsFileExist(strFilePath))
		{
			FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
			StreamReader sr = new StreamReader(fs);
			StringBuilder sb = new StringBuilder();
			int n1 = sr.Read();
			while (n1 != -1)
			{
				sb.Append(Convert.ToChar(n1));
				n1 = sr.Read();
			}
			sr.Close();
			fs.Close();
			JsonData jd = JsonMapper.ToObject(sb.ToString());
			if (jd.IsArray)
			{
				for (int i = 0; i < jd.Count;i++)
				{

				}
			}
		}
    }


	/// <summary>
    /// 从本地加载情节目录。
    /// </summary>
	public void LoadLocalTitleXmlData()
    {
		// Rebuilds novelTitles from Novel_title.xml; nothing happens when the file is missing or
		// its root tag is not root. Each novel_title element is merged through UpdateNovelItem, so
		// for a title already in memory the in-memory lLastOpenDate, bHadDownLoad and
		// uContentsUpdateTime win over the file's values.
		FileUtils.CheckTargetDirectory(_strFilePath);
		string strFilePath = _strFilePath + filenameTitlePrefix;
		if(FileUtils.IsFileExist(strFilePath))
		{
			FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
			StreamReader sr = new StreamReader(fs);
			StringBuilder sb = new StringBuilder();
			int n1 = sr.Read();
			while (n1 != -1)
			{
				sb.Append(Convert.ToChar(n1));
				n1 = sr.Read();
			}
			sr.Close();
			fs.Close();
			XMLTag root = XML.parseAsXML(sb.ToString());
			if(string.Equals(root.name, rootTag, StringComparison.CurrentCultureIgnoreCase))
			{
				List<XMLTag> xmlChild = root.allInside(novel_titleTag);
				if (xmlChild.Count > 0)
				{
					for (int i = 0; i < xmlChild.Count;i++)
					{
						NovelTitle nt = new NovelTitle();
						XMLTag csn = xmlChild[i];
						XMLTag csnaNid = csn.inside(nidTag);
						if (csnaNid != null)
						{
							uint.TryParse(csnaNid.content, out nt.uNID);
						}

						XMLTag csnaName = csn.inside(nameTag);
						if (csnaName != null)
						{
							nt.strName = csnaName.content;
						}
						XMLTag csnaImg = csn.inside(imgTag);
						if (csnaImg != null)
						{
							nt.strImgURL = csnaImg.content;
						}
						XMLTag csnaNum = csn.inside(numberofwordsTag);
						if (csnaNum != null)
						{
							uint.TryParse(csnaNum.content, out nt.uNumberOfWords);
						}
						XMLTag csnaStatus = csn.inside(statusTag);
						if (csnaStatus != null)
						{
							ushort.TryParse(csnaStatus.content, out nt.usStat);
						}
						XMLTag csnaAu = csn.inside(authorTag);
						if (csnaAu != null)
						{
							nt.strAuthor = csnaAu.content;
						}
						XMLTag csnaType = csn.inside(typeTag);
						if (csnaType != null)
						{
							ushort.TryParse(csnaType.content, out nt.usType);
						}
						XMLTag csnaTime = csn.inside(timeTag);
						if (csnaTime != null)
						{
							uint.TryParse(csnaTime.content, out nt.uTime);
						}
						XMLTag csnaNew = csn.inside(newTag);
						if (csnaNew != null)
						{
							ushort.TryParse(csnaNew.content, out nt.usNew);
						}
						XMLTag csnaDnload = csn.inside(hadDownloadTag);
						if (csnaDnload != null)
						{
							bool.TryParse(csnaDnload.content, out nt.bHadDownLoad);
						}

                        XMLTag csntContentUpdTime = csn.inside(contentUpdateTimeTag);
                        if (csntContentUpdTime != null)
                        {
                            uint.TryParse(csntContentUpdTime.content, out nt.uContentsUpdateTime);
                        }

                        XMLTag csntDownCan = csn.inside(canDownloadTag);
                        if (csntDownCan != null)
                        {
                            bool.TryParse(csntDownCan.content, out nt.bCanDownLoad);
                        }

                        XMLTag csntShowChangeFlag = csn.inside(showChangeTag);
                        if (csntShowChangeFlag != null)
                        {
                            bool.TryParse(csntShowChangeFlag.content, out nt.bShowChangeFlag);
                        }
                        UpdateNovelItem(nt);
					}
				}

				// The timestamp sits at root level after all titles, matching the layout
				// WriteTitleDataToFile produces.
				XMLTag ctstimestamp = root.inside(timestampTag);
                if (ctstimestamp != null)
                {
					strTimestamp = ctstimestamp.content;
                }
			}
		}
    }
	/// <summary>
	/// 对列表排序
	/// </summary>
	public void SortNovelTitle() 
	{
		// Refreshes every non-null title's lLastOpenDate from its progress file, using 0 when
		// there is none, and then sorts so that recently opened novels come first.
		if (novelTitles == null)
			return ;
			
		//首先更新上一次打开的时间
		foreach(NovelTitle nt in novelTitles)
		{
			if (nt!= null)
			{
					NovelProgressData ncontentData = LoadProgressData(nt.uNID,nt.usType);
					if (ncontentData != null)
					{
						nt.lLastOpenDate = ncontentData.lLastOpenDate;
					}
					else 
					{
						nt.lLastOpenDate = 0;
					}
			}
			
		}
		// A larger lLastOpenDate sorts first. When both are 0, downloaded titles come before the
		// others and then higher uNID first; two unopened, undownloaded titles with uNID 5 and 9
		// sort as 9, then 5. Two equal non-zero open times compare as equal.
		novelTitles.Sort((left, right) => {
		if (left.lLastOpenDate > right.lLastOpenDate)                          
			return -1;                                             
		if (left.lLastOpenDate < right.lLastOpenDate)                           
			return 1;     
		if (left.lLastOpenDate == 0 && right.lLastOpenDate == 0)
		{
			if (left.bHadDownLoad && !right.bHadDownLoad)                          
				return -1;                                             
			if (!left.bHadDownLoad && right.bHadDownLoad)                           
				return 1;
			if (left.uNID > right.uNID)
				return -1;
			else if (left.uNID == right.uNID) 
				return 0;
			else 
				return 1;
		}
		return 0;
		});
	}
	/// <summary>
	/// 根据nid和type获取Titles中的某一项
	/// </summary>
	/// <returns>The novel title.</returns>
	/// <param name="uID">U I.</param>
	/// <param name="usType">Us type.</param>
	public NovelTitle GetNovelTitle(uint uID,ushort usType)
	{
		// Linear search that returns the first title matching both type and nid, or null when none
		// matches or the list is null.
		if (novelTitles != null)
		{
			foreach(NovelTitle nt in novelTitles)
			{
				if (nt.usType == usType && nt.uNID == uID)
				{
					return nt;
				}
			}
		} 
		return null;
	}
	/// <summary>
	/// 更新一个小说内容后将目录信息写到文件记录下来
	/// </summary>
	public void WriteTitleDataToFile()
	{
		
		// Serialises every title into Novel_title.xml under the root tag, one novel_title element
		// per title, followed by the timestamp. The tags mirror what LoadLocalTitleXmlData reads.
		// Nothing is written while novelTitles is null.
		string strFilePath = _strFilePath + filenameTitlePrefix;
		FileUtils.CheckTargetDirectory(_strFilePath);

		XMLTag root = new XMLTag(rootTag);
		if (novelTitles != null)
		{
			for (int i = 0; i < novelTitles.Count;i++)
			{
				NovelTitle nt = novelTitles[i];
				XMLTag csn = new XMLTag(novel_titleTag);
				root.insert(csn);

				XMLTag csnaNID = new XMLTag(nidTag, nt.uNID.ToString());	
				csn.insert(csnaNID);

				XMLTag csnaName =  new XMLTag(nameTag, nt.strName);
				csn.insert(csnaName);
				XMLTag csnaImg =  new XMLTag(imgTag, nt.strImgURL);
				csn.insert(csnaImg);
				XMLTag csnaNum =  new XMLTag(numberofwordsTag, nt.uNumberOfWords.ToString());
				csn.insert(csnaNum);
				XMLTag csnaStatus =  new XMLTag(statusTag, nt.usStat.ToString());
				csn.insert(csnaStatus);
				XMLTag csnaAuth =  new XMLTag(authorTag, nt.strAuthor);
				csn.insert(csnaAuth);
				XMLTag csnaType =  new XMLTag(typeTag, nt.usType.ToString());
				csn.insert(csnaType);
				XMLTag csnaTime =  new XMLTag(timeTag, nt.uTime.ToString());
				csn.insert(csnaTime);
				XMLTag csnaNew =  new XMLTag(newTag, nt.usNew.ToString());
				csn.insert(csnaNew);
				XMLTag csnaDownload =  new XMLTag(hadDownloadTag, nt.bHadDownLoad.ToString());
				csn.insert(csnaDownload);

                XMLTag csntContentUpTime = new XMLTag(contentUpdateTimeTag, nt.uContentsUpdateTime.ToString());
                csn.insert(csntContentUpTime);

                XMLTag csntDownCan = new XMLTag(canDownloadTag, nt.bCanDownLoad.ToString());
                csn.insert(csntDownCan);

                XMLTag csntShowChangeFlag = new XMLTag(showChangeTag, nt.bShowChangeFlag.ToString());
                csn.insert(csntShowChangeFlag);
            }
			XMLTag csnats = new XMLTag(timestampTag, strTimestamp);
			root.insert(csnats);
			FileUtils.WriteStringToFile(strFilePath, root.ToString());
		}
	}



    /// <summary>
    /// 上传目录的情节数据。
    /// </summary>
    /// <param name="uNID">U NI.</param>
    /// <param name="usType">Us type.</param>
	public void WriteContentDataToFile(uint uNID, ushort usType)
	{
        // Writes the cached chapter lists of one novel to <base>/<nid>_<type>/Novel_contents.xml,
        // creating the base folder before the per-novel folder. Nothing is written when the novel
        // has no cache entry.
        string strKey = GetNovelKey(uNID, usType);
        string strFilePath = _strFilePath+strKey;
		string strFileName = strFilePath+ "/" +filenameContentPrefix;
        List<NovelContent> listNovelContent = null;
        if (dicNovelContents_nid_type != null)
        {
            XMLTag root = new XMLTag(rootTag);
			dicNovelContents_nid_type.TryGetValue(strKey, out listNovelContent);
            if(listNovelContent != null)
            {
                for (int i = 0; i < listNovelContent.Count;i++)
                {
                    NovelContent nct = listNovelContent[i];
                    XMLTag csn = new XMLTag(novel_contentTag);
                    root.insert(csn);

                    // eid holds uFile and ename holds strFile_name, the tags
                    // LoadLocalContentXMLData reads back.
                    XMLTag csnaFile =  new XMLTag(eIdTag, nct.uFile.ToString());	
                    csn.insert(csnaFile);
                    XMLTag csnafname =  new XMLTag(enameTag, nct.strFile_name);
                    csn.insert(csnafname);

                    if(nct.lists != null && nct.lists.Count>0)
                    {
                        for(int j= 0; j< nct.lists.Count;j++)
                        {
                            XMLTag csnls = new XMLTag(listTag);
                            csn.insert(csnls);
                            NovelContentChapterListUnit ncl = nct.lists[j];

                            XMLTag csnaName =  new XMLTag(nameTag, ncl.strName);	
                            csnls.insert(csnaName);
                            XMLTag csnaid =  new XMLTag(chapterTag, ncl.uChapter.ToString());	
                            csnls.insert(csnaid);
                            XMLTag csnaNew =  new XMLTag(newTag, ncl.usNew.ToString());	
                            csnls.insert(csnaNew);
                            XMLTag csnaUrl =  new XMLTag(urlTag, ncl.strUrl);	
                            csnls.insert(csnaUrl);

                        }

                    }
                   
                }
                FileUtils.CheckTargetDirectory(_strFilePath);
                FileUtils.CheckTargetDirectory(strFilePath);
                FileUtils.WriteStringToFile(strFileName, root.ToString());
            }
        }
	}

    /// <summary>
    /// 加载记录的阅读的进度
    /// </summary>
    /// <returns>The progress data.</returns>
    /// <param name="uNID">U NI.</param>
    /// <param name="usType">Us type.</param>
    public NovelProgressData LoadProgressData(uint uNID, ushort usType)
    {
        // Reads <persistent>/<account>/Novel/novel_progress_<nid>_<type>.xml for the current
        // account. Returns null when the file is missing. Otherwise it returns a new object whose
        // fields stay at their defaults for any absent tag, or for all tags when the root tag does
        // not match.
        string accountname = CppInterface.CppInfoGetter.GetCurrBoxAccount();
        string strFilePath = Base.PahtUtils.PersistentDataPath() + "/" + accountname + "/Novel";
        FileUtils.CheckTargetDirectory(strFilePath);
        string strFileName = strFilePath + "/" + string.Format(readingProgressDataFilename, GetNovelKey(uNID, usType));
        NovelProgressData pgData = null;
        if (FileUtils.IsFileExist(strFileName))
        {
            FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader sr = new StreamReader(fs);
            StringBuilder sb = new StringBuilder();
            int n1 = sr.Read();
            while (n1 != -1)
            {
                sb.Append(Convert.ToChar(n1));
                n1 = sr.Read();
            }
            sr.Close();
            fs.Close();
            string strXml = sb.ToString();
            pgData = new NovelProgressData();
            XMLTag root = XML.parseAsXML(strXml);
            if (string.Equals(root.name, rootTag, StringComparison.CurrentCultureIgnoreCase))
            {
                XMLTag csnaEpisode = root.inside(episodeTag);
                if (csnaEpisode != null)
                {
                    uint.TryParse(csnaEpisode.content, out pgData.uEpisode);
                }
                XMLTag csnachapter = root.inside(chapterTag);
                if (csnachapter != null)
                {
                    uint.TryParse(csnachapter.content, out pgData.uChapter);
                }
                XMLTag csnaprogress = root.inside(progressTag);
                if (csnaprogress != null)
                {
                    uint.TryParse(csnaprogress.content, out pgData.uProgress);
                }
                XMLTag csnalastopenTime = root.inside(lastOpenTimeTag);
                if (csnalastopenTime != null)
                {
                    long.TryParse(csnalastopenTime.content, out pgData.lLastOpenDate);
                }
            }
        }
        return pgData;
    }

    /// <summary>
    /// 保存进度，nid+type为主键
    /// </summary>
    /// <param name="uNID">U NI.</param>
    /// <param name="usType">Us type.</param>
    /// <param name="pgData">Pg data.</param>
    public void SaveProgressData(uint uNID, ushort usType, NovelProgressData pgData)
    {
        // Writes episode, chapter and progress, then stamps the current local time in ticks, which
        // also updates pgData.lLastOpenDate. SortNovelTitle later orders titles by this value. The
        // file is overwritten on each call.
        string accountname = CppInterface.CppInfoGetter.GetCurrBoxAccount();
        string strFilePath = Base.PahtUtils.PersistentDataPath() + "/" + accountname + "/Novel";
        FileUtils.CheckTargetDirectory(strFilePath);
        string strFileName = strFilePath + "/" + string.Format(readingProgressDataFilename, GetNovelKey(uNID, usType));
        XMLTag root = new XMLTag(rootTag);
        XMLTag csnaEpisode = new XMLTag(episodeTag, pgData.uEpisode.ToString());
        root.insert(csnaEpisode);
        XMLTag csnachapter = new XMLTag(chapterTag, pgData.uChapter.ToString());
        root.insert(csnachapter);
        XMLTag csnaprogress = new XMLTag(progressTag, pgData.uProgress.ToString());
        root.insert(csnaprogress);
        pgData.lLastOpenDate = DateTime.Now.Ticks;
        XMLTag csnalastopenTime = new XMLTag(lastOpenTimeTag, pgData.lLastOpenDate.ToString());
        root.insert(csnalastopenTime);
        FileUtils.WriteStringToFile(strFileName, root.ToString());
    }


    /// <summary>
    /// 获取某一章节title
    /// </summary>
    /// <returns>The novel chapter title.</returns>
    /// <param name="uNID">U NI.</param>
    /// <param name="usType">Us type.</param>
    /// <param name="uEpisode">U episode.</param>
    /// <param name="uChapter">U chapter.</param>
    public string GetNovelChapterTitle(uint uNID, ushort usType, uint uEpisode, uint uChapter)
    {
        // Looks up a chapter name in the in-memory cache only, without the disk fallback of
        // GetContentsByNIDandType. Returns an empty string when the novel, episode or chapter is
        // not cached.
        string ss = string.Empty;
		List<NovelContent> listContent = null;
		string strKey = GetNovelKey(uNID, usType);
		dicNovelContents_nid_type.TryGetValue(strKey, out listContent);
        if (listContent != null)
        {
            NovelContent nlist = listContent.Find(item => item.uFile.Equals(uEpisode));
            if (nlist != null && nlist.lists != null)
            {
                NovelContentChapterListUnit ncunit = nlist.lists.Find(citem => citem.uChapter.Equals(uChapter));
                if (ncunit != null)
                {
                    ss = ncunit.strName;
                }
            }
        }
        return ss;
    }
	
	/// <summary>
	/// 保存小说正文到文件
	/// </summary>
	public void SaveNovelContextToFile(uint uNID, ushort usType, uint uEpisode, uint uChapter, string context, string strRelaPath)
	{
		// The path is <base>/<nid>_<type>/<strRelaPath>, the same one GetNovelTextUrl builds;
		// uEpisode and uChapter do not affect it.
		string strFolder = _strFilePath + GetNovelKey(uNID, usType);
		string strFilePath = strFolder + "/" + strRelaPath;
		FileUtils.CheckTargetDirectory(_strFilePath);
		FileUtils.CheckTargetDirectory(strFolder);
		FileUtils.WriteStringToFile(strFilePath, context);
	}
	
	
	/// clear
    public void Clear()
    {
        // Drops all cached titles and chapter lists and sets both fields to null; UpdateNovelItem
        // and UpdateNovelContentItem recreate them on the next merge.
        if(novelTitles != null)
        {
            novelTitles.Clear();
        }
        novelTitles = null;

        if(dicNovelContents_nid_type != null)
        {
            dicNovelContents_nid_type.Clear();
        }
		dicNovelContents_nid_type = null;
    }

    /// <summary>
    /// Latest reply text per request uid. PostRequest resets and fills the entry and PostReceived
    /// reads it; requests with the same uid share this one slot.
    /// </summary>
    private Dictionary<uint, string> dicReceivedContent = new Dictionary<uint, string>();

	/// <summary>
	/// 拼小说前后缀，去重
	/// </summary>
	/// <returns>The novel key.</returns>
	/// <param name="unId">Un identifier.</param>
	/// <param name="usType">Us type.</param>
	public static string GetNovelKey(uint unId , ushort usType)
	{
		// Builds the key "<nid>_<type>"; nid 12 and type 1 give "12_1". It is the cache key, the
		// per-novel folder name and part of the progress file name.
		return String.Format("{0}_{1}", unId, usType);
	}

    /// <summary>
    /// 小说内容的url
    /// </summary>
    /// <returns>The novel text URL.</returns>
    /// <param name="uId">U identifier.</param>
    /// <param name="usTpye">Us tpye.</param>
    /// <param name="strRelativeUrl">String relative URL.</param>
    public string GetNovelTextUrl(uint uId, ushort usTpye, string strRelativeUrl)
    {
        // Full path of a chapter text file; nid 12, type 1 and relative url 3_12.txt give the base
        // folder followed by 12_1/3_12.txt.
        return string.Format("{0}{1}/{2}", _strFilePath, GetNovelKey(uId, usTpye), strRelativeUrl);
    }
}
}
