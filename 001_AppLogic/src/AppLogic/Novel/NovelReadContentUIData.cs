namespace AppLogic.Novel
{
    using System.Collections.Generic;
    using static MyGUI.GUICtrl.CtrlCollapsableCellItem;


    /// <summary>
    /// One collapsible row per volume; chapterInfos holds its chapter entries as sub-items shown
    /// when the row expands.
    /// </summary>
    public class NovelReadContentUIData : ItemData
    {
        /// <summary>
        /// 章节名字
        /// </summary>
        public string title;
        /// <summary>
        /// 下载过状态
        /// </summary>
        public bool isDownloaded;
        /// <summary>
        /// 卷号
        /// </summary>
        public uint uEpisode;

        /// <summary>
        /// 章节信息
        /// </summary>
        public List<ISubItemData> chapterInfos;
    }
}
