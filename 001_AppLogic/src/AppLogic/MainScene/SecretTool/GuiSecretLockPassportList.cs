using UnityEngine;
using UnityEngine.UI;
using AppLogic.MainScene.Passport;
using CppMsg;

namespace AppLogic.MainScene.SecretTool
{
    class GuiSecretLockPassportList : MonoBehaviour
    {
        public Transform ftListContent;
        public LayoutElement lePassportList;
        public RectTransform rtListItemTemp;                // 不要动这个列表的第1个条目

        RectTransform[] ftScrollItemList;
        float m_FItemHeight;

        public void AddInfoToList(string strIgnorePassport)
        {
            // 账号数或符合条件的账号数小于2，不显示
            if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() < 2)
            {
                lePassportList.preferredHeight = 0;
                return;
            }

            int nMaxCouint = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
            if (nMaxCouint <= 1)
            {
                return;
            }
            if (ftScrollItemList == null)
            {
#if UNITY_EDITOR
                if (rtListItemTemp == null)
                {
                    return;
                }
#endif
                // 先创建再处理
                ftScrollItemList = new RectTransform[nMaxCouint - 1];
                ftScrollItemList[0] = rtListItemTemp;

                LayoutElement leElement = rtListItemTemp.gameObject.GetComponent<LayoutElement>();
                if (leElement != null)
                {
                    m_FItemHeight = leElement.preferredHeight;
                }

                for (int i = 1; i < ftScrollItemList.Length; ++i)
                {
                    GameObject tempObj = (GameObject)GameObject.Instantiate(rtListItemTemp.gameObject);
                    ftScrollItemList[i] = tempObj.GetComponent<RectTransform>();
                    ftScrollItemList[i].SetParent(ftListContent);
                    ftScrollItemList[i].localScale = Vector3.one;
                }
            }

            // 全隐藏，再显示
            for (int i = 0; i < ftScrollItemList.Length; ++i)
            {
                ftScrollItemList[i].gameObject.SetActive(false);
            }

            float height = 0;
            int nIdx = 0;
            for(int i = 0; (i < Singleton<PassportInfoMgr>.Instance.GetBingPassportCount())
                && (nIdx < ftScrollItemList.Length); ++i)
            {
                // 忽略掉部分账号
                if(Singleton<PassportInfoMgr>.Instance.GetInfo(i).passportName == strIgnorePassport)
                {
                    continue;
                }

                ftScrollItemList[nIdx].gameObject.SetActive(true);
                height += m_FItemHeight;
                GuiSecretLockPassportListItem passportItem = ftScrollItemList[nIdx].gameObject.GetComponent<GuiSecretLockPassportListItem>();
                if (passportItem != null)
                {
                    passportItem.SetPassPortInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(i));
                    if (nIdx == 0)
                    {
                        passportItem.SetBgPic(0);
                    }
                    else if ((Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= 2)
                        && (nIdx == Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() - 2))
                    {
                        passportItem.SetBgPic(1);
                    }
                    else
                    {
                        passportItem.SetBgPic(2);
                    }
                }
                nIdx++;
            }
            lePassportList.preferredHeight = height;
        }
    }
}
