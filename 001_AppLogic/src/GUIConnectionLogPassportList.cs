/*
 * Fills a dropdown with every bound passport except the one passed in, and sizes the list to fit.
 * On first use it builds a pool of MaxBindPassportCount - 1 rows from the template row. Each call
 * then hides all rows and re-activates one per listed passport. It picks a background for the
 * first row, the row at count - 2, and the rows in between.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using AppLogic.MainScene.Passport;

/// <summary>
/// 这个是关联通行证列表，一扇门对应的所有账号等
/// </summary>
public class GUIConnectionLogPassportList : MonoBehaviour
{
    public Transform ftListContent = null;
    public LayoutElement lePassportList = null;

    public RectTransform rtListItemTemp = null;

    private RectTransform[] ftScrollItemList = null;
    private float m_FItemHeight = 0;

    public void AddInfoToList(string strIgnorePassport)
    {
        if (PassportInfoMgr.Instance.GetBingPassportCount() < 2)
        { 
            // Fewer than two bound passports leave nothing to list, so the list collapses to zero
            // height.
            lePassportList.preferredHeight = 0;
            return;
        }
        int iMaxPassport = GameContents.Instance.commonConfig.GetNValue("MaxBindPassportCount");

        if (iMaxPassport <= 1)
        {
            return;
        }

        if (this.ftScrollItemList == null)
        {
            // One row fewer than the maximum, because the ignored passport is not listed; e.g. a
            // maximum of 5 gives 4 rows: the template plus three clones.
            ftScrollItemList = new RectTransform[iMaxPassport - 1];
            ftScrollItemList[0] = rtListItemTemp;
            LayoutElement tmpLE = rtListItemTemp.gameObject.GetComponent<LayoutElement>();
            if (tmpLE != null)
            {
                // Each shown row adds this template height. Without a LayoutElement it stays 0,
                // and the list gets no height.
                m_FItemHeight = tmpLE.preferredHeight;
            }
            for (int i = 1; i < ftScrollItemList.Length; i++)
            {
                GameObject goItem = (GameObject)UnityEngine.Object.Instantiate(rtListItemTemp.gameObject);
                ftScrollItemList[i] = goItem.GetComponent<RectTransform>();

                ftScrollItemList[i].SetParent(ftListContent);
                ftScrollItemList[i].localScale = Vector3.one;
            }
        }
        for (int i = 0; i < ftScrollItemList.Length; i++)
        {
            ftScrollItemList[i].gameObject.SetActive(false);
        }

        float nHeight = 0.0f;
        int nItemPos = 0;
        for (int i = 0; i < PassportInfoMgr.Instance.GetBingPassportCount() && nItemPos < ftScrollItemList.Length; ++i)
        {
            if (PassportInfoMgr.Instance.GetInfo(i).passportName != strIgnorePassport)
            {
                ftScrollItemList[nItemPos].gameObject.SetActive(true);
                nHeight += m_FItemHeight;
                AppLogic.MainScene.SecretTool.GuiConnectionLogPassportListItem listItem = ftScrollItemList[nItemPos].gameObject.GetComponent<AppLogic.MainScene.SecretTool.GuiConnectionLogPassportListItem>();
                if (listItem != null)
                {
                    listItem.SetPassPortInfo(PassportInfoMgr.Instance.GetInfo(i));

                    // Background 0 marks the first row and 1 the row at index count - 2. That row
                    // is the last one when one passport is skipped; e.g. with 4 bound passports,
                    // row 2 gets 1 and row 1 gets 2.
                    if (nItemPos == 0)
                    {
                        listItem.SetBgPic(0);
                    }
                    else if (PassportInfoMgr.Instance.GetBingPassportCount() >= 2 && 
                        nItemPos == PassportInfoMgr.Instance.GetBingPassportCount() - 2)
                    {
                        listItem.SetBgPic(1);
                    }
                    else
                    {
                        listItem.SetBgPic(2);
                    }
                }
                nItemPos++;
            }
        }

        lePassportList.preferredHeight = nHeight;
    }


}
