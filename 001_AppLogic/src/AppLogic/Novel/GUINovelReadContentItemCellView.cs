/*
 * Shows one chapter entry in a collapsible list. SetData stores the chapter data and click
 * callback, then formats the name: it truncates long names, adds a marker for new chapters, and
 * uses one format string for the current chapter and another, with the configured font colour, for
 * all other chapters. The download status text is shown only when the chapter's text file exists
 * locally. A click passes the stored chapter back to the callback.
 */
using static MyGUI.GUICtrl.CtrlCollapsableCellItem;
using UnityEngine;
using UnityEngine.UI;
using AppLogic.MainScene.Novel;

namespace AppLogic.Novel
{
    public class GUINovelReadContentItemCellView : SubItemView
    {
        private OnItemClickDele m_OnClicked;

        public RectTransform rtfPanel;
        public Text txtChapterName;
        public Text txtDownloadStatue;

        private NovelReadChapterUIData m_ChapterInfo;

        #region override
        public override void SetData(ISubItemData itemData, OnItemClickDele onClicked)
        {
            m_ChapterInfo = itemData as NovelReadChapterUIData;
            m_OnClicked = onClicked;
            if(txtChapterName != null && txtDownloadStatue != null && m_ChapterInfo != null)
            {
                string strNew = "";
                // Names longer than 17 characters are cut, or longer than 14 when the new marker
                // takes room. A 20-character name that is not new becomes its first 16 characters
                // plus "..".
                int iMaxLen = 17;
                if (m_ChapterInfo.usNew == 1)
                {
                    strNew = ND.GET_STR(10292);
                    iMaxLen -= 3;
                }

                string chaperName = null;
                if (m_ChapterInfo.strName.Length > iMaxLen)
                {
                    chaperName = m_ChapterInfo.strName.Substring(0, iMaxLen - 1) + "..";
                }
                else
                {
                    chaperName = m_ChapterInfo.strName;
                }

                if (m_ChapterInfo.bIsCurrChapter)
                {
                    txtChapterName.text = string.Format(ND.GET_STR(10291), chaperName, strNew);
                }
                else
                {
                    txtChapterName.text = string.Format(ND.GET_STR(10290), 
                        Singleton<NovelSettingMgr>.Instance.GetFontColorStr(), chaperName, strNew);
                }
                
                // The local path is derived from the novel id, type and chapter URL, so the status
                // text reflects whether the file is already on disk.
                string path = AppManager.Instance.novelData.GetNovelTextUrl(m_ChapterInfo.unNovelId, m_ChapterInfo.usType, m_ChapterInfo.strUrl);
                txtDownloadStatue.gameObject.SetActive(FileUtils.IsFileExist(path));
            }
        }

        /// <summary>
        /// Returns the panel's height from sizeDelta, or 0 when no panel is assigned.
        /// </summary>
        public float GetItemHeight()
        {
            if (rtfPanel != null)
            {
                return rtfPanel.sizeDelta.y;
            }
            else
                return 0;
        }
        #endregion
        #region event handlers
        public void OnClickedHandler()
        {
            // Before SetData has run, there is no callback and a click does nothing.
            if (m_OnClicked != null)
            {
                m_OnClicked(m_ChapterInfo);
            }
        }
        #endregion
    }
}
