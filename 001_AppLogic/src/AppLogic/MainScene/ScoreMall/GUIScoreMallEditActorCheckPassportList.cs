/*
 * Builds the dropdown of bound passports, excluding the current one, from a pool of row objects
 * cloned from a template. The pool is created on the first call with MaxBindPassportCount - 1
 * slots and reused afterwards. Each call hides every row, fills rows in bound order, picks
 * backgrounds and sets the list height to fit.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.ScoreMall
{
    public class GUIScoreMallEditActorCheckPassportList : MonoBehaviour
    {
        public Transform ftListContent;
        public LayoutElement lePassportList;
        public RectTransform rtListItemTemp;
        RectTransform[] ftScrollItemList;
        /// <summary>
        /// Row height read from the template's LayoutElement; it stays 0 if the template has none.
        /// </summary>
        float m_FItemHeight;

        public void AddInfoToList(string strIgnorePassport)
        {
            // With fewer than two bound passports there is nothing else to pick, so the list
            // collapses to zero height.
            if (AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetBingPassportCount() < 2)
            {
                lePassportList.preferredHeight = 0;
                return;
            }

            int bindCount = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
            if (bindCount <= 1)
            {
                return;
            }

            if (ftScrollItemList == null)
            {
                // For example, MaxBindPassportCount 4 gives 3 slots: the template plus 2 clones
                // under ftListContent. The size is fixed at the first call.
                ftScrollItemList = new RectTransform[bindCount - 1];
                ftScrollItemList[0] = rtListItemTemp;

                LayoutElement temp = rtListItemTemp.gameObject.GetComponent<LayoutElement>();
                if (temp != null)
                {
                    m_FItemHeight = temp.preferredHeight;
                }

                for (int i = 1; i < ftScrollItemList.Length; i++)
                {
                    GameObject obj = Instantiate(rtListItemTemp.gameObject);
                    ftScrollItemList[i] = obj.GetComponent<RectTransform>();
                    ftScrollItemList[i].SetParent(ftListContent);
                    ftScrollItemList[i].localScale = Vector3.one;
                }
            }

            // Every row is hidden first, so rows left over from an earlier fill do not remain
            // visible.
            for (int i = 0; i < ftScrollItemList.Length; i++)
            {
                ftScrollItemList[i].gameObject.SetActive(false);
            }

            float heightCtn = 0;
            int tempindex = 0;
            // tempindex counts filled rows, skipping the ignored passport, and the loop stops when
            // the pool is full.
            for (int i = 0; i < AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetBingPassportCount(); i++)
            {
                if (tempindex >= ftScrollItemList.Length)
                {
                    break;
                }
                if (AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetInfo(i).passportName == strIgnorePassport)
                {
                    continue;
                }

                ftScrollItemList[tempindex].gameObject.SetActive(true);
                heightCtn += m_FItemHeight;

                GUIScoreMallEditActorCheckPassportListItem item = ftScrollItemList[tempindex].gameObject.GetComponent<GUIScoreMallEditActorCheckPassportListItem>();
                if(item != null)
                {
                    item.SetPassPortInfo(AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetInfo(i));
                    // The first row gets the top background, the row at bound count - 2 gets the
                    // bottom one, and the rest get the centre one. With 4 bound and one skipped,
                    // rows 0, 1 and 2 get top, centre and bottom. With 2 bound, the single row
                    // gets top.
                    if(tempindex == 0)
                    {
                        item.SetBgPic(0);
                    }
                    else if(AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetBingPassportCount() >= 2 && tempindex == (AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetBingPassportCount() - 2))
                    {
                        item.SetBgPic(1);
                    }
                    else
                    {
                        item.SetBgPic(2);
                    }
                }
                tempindex++;
            }

            // Visible rows times row height; for example, 3 rows of 80 give 240.
            lePassportList.preferredHeight = heightCtn;
        }

        /// <summary>
        /// Matches the given text against each row's name label and relies on the pool built by
        /// AddInfoToList. Returns null when no row matches.
        /// </summary>
        public CppMsg.CppMsgPassportInfo GetPassportInfoFromListByName(string name)
        {
            for (int i = 0; i < ftScrollItemList.Length; i++)
            {
                GUIScoreMallEditActorCheckPassportListItem item = ftScrollItemList[i].gameObject.GetComponent<GUIScoreMallEditActorCheckPassportListItem>();
                if (item != null && item.txtPassportName.text.Equals(name))
                {
                    return item.InfoPassport;
                }
            }

            return null;
        }
    }
}
