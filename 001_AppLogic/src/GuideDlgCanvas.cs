/*
 * Holds the canvas that guide dialogs are parented to and exposes it through a static instance
 * that Awake sets. The wndMask accessor builds the mask on first use. It loads the WndMask prefab
 * from the guide folder, instantiates it under this canvas in a reset, hidden state, and caches
 * its WndMask component.
 */
using UnityEngine;


public class GuideDlgCanvas : MonoBehaviour {
    public static GuideDlgCanvas Instance { get { return m_Instance; } }
    private static GuideDlgCanvas m_Instance;
    private WndMask m_wndMask;
    public WndMask wndMask
    {
        get
        {
            // If loading or instantiating fails, the field stays null and the next access tries
            // again.
            if (m_wndMask ==  null )
            {
                GameObject wndMaskObj = LoadDlgPrefeb("WndMask");
                if (wndMaskObj != null)
                {
                    m_wndMask = wndMaskObj.GetComponent<WndMask>();
                }
            }
            return m_wndMask;
        }
    }


    void Awake()
    {
        m_Instance = this;
    }

    /// <summary>
    /// 加载Dlg的Prefeb
    /// </summary>
    /// <param name="strPrefebName"></param>
    /// <returns></returns>
    private GameObject LoadDlgPrefeb(string strPrefebName)
    {
        string strPath = "Prefab/GUI/Guide/" + strPrefebName + ".prefab";
        return LoadDlgForPath(strPath);
    }



    private GameObject LoadDlgForPath(string strPath)
    {
        GameObject bundleAsset = ResManager.LoadAsset<GameObject>(strPath);
        if (bundleAsset != null)
        {
            GameObject resultObj = GameObject.Instantiate<GameObject>(bundleAsset);
            if (resultObj != null)
            {
                RectTransform rectTransform = resultObj.GetComponent<RectTransform>();
                rectTransform.SetParent(transform);
                rectTransform.localScale = Vector3.one;
				rectTransform.anchoredPosition = new Vector2(0f,0f);

				rectTransform.gameObject.SetActive(false);
				// A zero sizeDelta leaves the size set by the anchors alone. The object starts
				// inactive until something such as WndMask.OnShow activates it.
				rectTransform.sizeDelta = new Vector2 (0,0);

                return resultObj;
            }
            else
            {
                LogModule.Warn("Can not Instantiate prefeb:{0}", strPath);
            }
        }
        else
        {
            LogModule.Warn("Can not load prefeb:{0}", strPath);

        }
        return null;
    }
}
