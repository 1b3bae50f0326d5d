/*
 * Fills the drop-down of passports the user can switch to, every bound passport except the current
 * one. A fixed pool of row objects is built on the first call: the template row plus clones,
 * MaxBindPassportCount minus one in total. Each call hides every row, then fills and shows one row
 * per other passport. It picks each row's background by its position and sets the list height to
 * the number of shown rows times the template height.
 */
using UnityEngine;
using UnityEngine.UI;
using AppLogic.MainScene.SecretTool;
using AppLogic.MainScene.Passport;
using AppLogic;

public class GUISafetyCheckPassportList : MonoBehaviour
{
    #region Common Define
    public Transform ftListContent;
    public LayoutElement lePassportList;
    /// <summary>
    /// item摸板
    /// </summary>
    public RectTransform rtListItemTemp;
    /// <summary>
    /// 滚动列表
    /// </summary>
    RectTransform[] ftScrollItemList;
    /// <summary>
    /// 每条记录高度
    /// </summary>
    float m_FItemHeight;
    #endregion
    #region Common Method
    /// <summary> 
    ///  name:AddInfoToList 
    /// description: 填充除指定通行证外的通行证列表
    /// </summary> 
    public void AddInfoToList(string strIgnorePassport)
    {
        //绑定通行证少于2个,通行证列表不显示
        if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() < 2)
        {
            // With fewer than two bound passports there is nothing to switch to, so the list is
            // collapsed to zero height.
            lePassportList.preferredHeight = 0;
            return;
        }

        //切换通行证数量
        int max = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
        if (max <=1)
        {
            // When the configured maximum is 1 or less, this returns before the pool is built and
            // leaves the height as it was.
            return;
        }
        
        //滚动列表存储
        if (ftScrollItemList == null)
        {
            // The pool is sized only once. Later calls reuse it even if the config value or the
            // bound count changes, and any extra passports are not shown.
            ftScrollItemList = new RectTransform[max - 1];
            // Slot 0 is the template itself, so only slots 1 and above are instantiated.
            ftScrollItemList[0] = rtListItemTemp;
            //记录摸板高度
            LayoutElement le = rtListItemTemp.gameObject.GetComponent<LayoutElement>();
            if (le != null)
            {
                m_FItemHeight = le.preferredHeight;
            }
            //实例化滚动条
            for (int i = 1; i < ftScrollItemList.Length; i++)
            {
                GameObject go = GameObject.Instantiate(rtListItemTemp.gameObject);
                ftScrollItemList[i] = go.GetComponent<RectTransform>();
                ftScrollItemList[i].SetParent(ftListContent);
                // The scale is reset to one after reparenting, so each clone is laid out at the
                // template's size.
                ftScrollItemList[i].localScale = Vector3.one;
            }
        }
        //控制滚动条数量
        for (int i = 0; i < ftScrollItemList.Length; i++)
        {
            ftScrollItemList[i].gameObject.SetActive(false);
        }

        float fSumHeight = 0;
        int j = 0;
        // i walks every bound passport while j counts the rows filled. The loop stops when either
        // runs out.
        for (int i = 0; i < Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() && j < ftScrollItemList.Length; i++)
        {
            if (Singleton<PassportInfoMgr>.Instance.GetInfo(i).passportName != strIgnorePassport)
            {
                ftScrollItemList[j].gameObject.SetActive(true);
                fSumHeight += m_FItemHeight;
                GuiSafetyCheckPassportListItem b = ftScrollItemList[j].gameObject.GetComponent<GuiSafetyCheckPassportListItem>();
                if (b != null)
                {
                    b.SetPassPortInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(i));
                    // The first row gets background 0, and the row at index boundCount - 2 gets
                    // background 1. For example, with 3 bound passports and one skipped, row 0
                    // gets 0 and row 1 (3 - 2) gets 1. If the skipped passport comes after its
                    // slot, that index may not be the last row; every other row gets 2.
                    if (j == 0)
                    {
                        b.SetBgPic(0);
                    }
                    else if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= 2
                             && j == Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() - 2)
                    {
                        b.SetBgPic(1);
                    }
                    else
                    {
                        b.SetBgPic(2);
                    }
                }
                j++;
            }
        }
        // This example gives 2 rows, so the height is 2 * m_FItemHeight.
        lePassportList.preferredHeight = fSumHeight;
    }
    #endregion
}
