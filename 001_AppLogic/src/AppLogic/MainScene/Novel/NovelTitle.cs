using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace AppLogic.MainScene.Novel
{
	// 小说标题
	public class NovelTitle
	{
		public uint		uNID;						// 小说 ID
		public string	strName;					// 小说标题名称
		public string	strImgURL;					// 封面图片 URL
		public uint		uNumberOfWords;				// 小说总字数
		public ushort	usStat;						// 状态（0=连载，1=完结，2=太监）
		public string	strAuthor;					// 作者
		public ushort	usType;						// 类型（0=常规，1=轮换推荐，2=置顶推荐）
		public ushort	usNew;						// 是否为新下载（0=已更新，1=未更新）
		public uint		uTime;						// 时间戳 (work.time)
		public long     lLastOpenDate;              // 上次最后打开时间
        public bool     bHadDownLoad;               // 是否已下载
		public uint		uContentsUpdateTime;		// 当前阅读目录时间戳
		public bool bCanDownLoad = true;            // 小说是否可下载
		public bool bShowChangeFlag = true;			// 是否显示右上角角标
	}
    // 小说内容及章节列表
    public class NovelContent
    {
        public string strFile_name;      // 小说内容文件名称
        public uint uFile;               // 小说内容文件大小
        public List<NovelContentChapterListUnit> lists = new List<NovelContentChapterListUnit>();
    }
	// 小说章节列表
	public class NovelContentChapterListUnit
	{
		public uint uEId;					// 卷序
		public string strName;				// 章节标题
		public ushort usNew;				// 是否为新章节（0=已更新，1=未更新）
		public uint uChapter;				// 章序
		public string strUrl;				// url
	};

    /// <summary>
    /// Reading position inside a novel; uEpisode and uChapter match the uEId and uChapter of a
    /// NovelContentChapterListUnit.
    /// </summary>
    public class NovelProgressData
    {
        public uint uEpisode;             // 当前阅读卷序
        public uint uChapter;             // 当前阅读章序
        /// <summary>
        /// Position within the chapter counted in bytes, not characters, so multi-byte text
        /// advances it by more than one per character.
        /// </summary>
        public uint uProgress;            // 字节进度
		public long lLastOpenDate;			// 最后打开时间
    }

    /// <summary>
    /// Server reply about changes in chapter titles for the current reading position.
    /// </summary>
    public class ChangesInTitlesResponseData
    {
        public uint uEpisode;               // 当前阅读卷序
        public uint uChapter;               // 当前阅读章序
        public ushort usShow;               // 下一章是否已更新弹出框
    }
     /// <summary>
     /// Server reply after chapter changes are applied; carries the new title, text and update
     /// counters.
     /// </summary>
     public class ApplyNovelChangesResponseData
    {
        public string strTitle;				// 返回修改后的章节名称
        public string strText;              // 返回修改后的内容文本
		public uint uTime;					// 更新时间
		public uint uNum;					// 当前小说已更新章节数
		public ushort usType;				// 未更新章节是否为新章节
    }
}
