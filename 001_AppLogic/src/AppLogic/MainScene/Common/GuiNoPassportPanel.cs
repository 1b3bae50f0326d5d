/*
 * Creates the prefab shown when there is no passport, under a given rect, and remembers which
 * sub-dialog the add-passport flow should return to.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.Common
{
    class GuiNoPassportPanel : MonoBehaviour
    {
         /// <summary>
         /// Stays MaxIndex unless AddNoPassportPanel sets it; BtnAddPassportClick passes it on
         /// unchanged.
         /// </summary>
         AppMainScene.EnumSubDlg m_SubDlgReturnTo = AppMainScene.EnumSubDlg.MaxIndex;

        /// <summary>
        /// Returns null for a null parent before any asset is loaded, and also when the prefab
        /// fails to load or instantiate.
        /// </summary>
        public static GuiNoPassportPanel AddNoPassportPanel(RectTransform rtParent, AppMainScene.EnumSubDlg subReturnTo)
        {
            if (null == rtParent) return null;

            const string strPrefabPath = "Prefab/GUI/AppMainScene/Common/NoPassportPanel.prefab";
            var objPrefab = ResManager.LoadAsset<GameObject>(strPrefabPath);
            if (null != objPrefab)
            {
                var guiObj = UnityEngine.Object.Instantiate(objPrefab) as GameObject;
                if (null != guiObj)
                {
                    var rectTransform = guiObj.GetComponent<RectTransform>();
                    rectTransform.SetParent(rtParent);
                    rectTransform.localScale = Vector3.one;
                    // Zero position and size delta make the panel fill the area its prefab anchors
                    // define inside the parent.
                    rectTransform.anchoredPosition = new Vector2(0f, 0f);
                    rectTransform.gameObject.SetActive(true);
                    rectTransform.sizeDelta = new Vector2(0f, 0f);
                    GuiNoPassportPanel retPanel = guiObj.GetComponent<GuiNoPassportPanel>();
                    retPanel.m_SubDlgReturnTo = subReturnTo;

                    return retPanel;
                }
            }
            return null;
        }

        public void BtnAddPassportClick()
        {
            // Opens the add-passport dialog with no extra data and hands it the stored return
            // target.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, null, m_SubDlgReturnTo);
        }
    }
}
