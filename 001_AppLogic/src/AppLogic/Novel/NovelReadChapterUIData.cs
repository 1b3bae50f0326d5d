namespace AppLogic.Novel
{
    using static MyGUI.GUICtrl.CtrlCollapsableCellItem;

    /// <summary>
    /// One chapter entry inside a volume row; bIsCurrChapter marks the chapter being read.
    /// </summary>
    public class NovelReadChapterUIData : ISubItemData
    {
        /// <summary>
        /// 小说ID
        /// </summary>
        public uint unNovelId;
        /// <summary>
        /// 类型
        /// </summary>
        public ushort usType;
        /// <summary>
        /// 卷
        /// </summary>
        public uint uEpisode;
        /// <summary>
        /// 章节名字
        /// </summary>
        public string strName;
        public ushort usNew;
        public uint uChapter;
        public string strUrl;
        /// <summary>
        /// 是否是当前阅读的章节
        /// </summary>
        public bool bIsCurrChapter;
    }
}
