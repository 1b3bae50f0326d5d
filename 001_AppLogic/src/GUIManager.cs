/*
 * Instantiates the UI panels through the sibling GUIPrefabLoad component and hides each one. It
 * also keeps and initialises the panel that carries GUILoadingPanel.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;

public class GUIManager : MonoBehaviour {

    public GUILoadingPanel loadingPanel { get; set; }

	void Awake () {
	}

    /// <summary>
    /// 初始化GUI的主要面板
    /// </summary>
    public void Initialize()
    {
        GUIPrefabLoad guiPrefabLoad = this.GetComponent<GUIPrefabLoad>();
        if (null == guiPrefabLoad)
        {
            LogModule.Error("GUI Manager cannot find component GUIPrefabLoad");
            return;
        }

        List<UnityEngine.Object> prefabObject = guiPrefabLoad.LoadPrefab();
        // A null result means the panels were placed in the editor, so the existing PrefabsObject
        // list is walked instead.
        if (prefabObject == null)
        {
            prefabObject = guiPrefabLoad.PrefabsObject;
        }
        for (int i = 0; i < prefabObject.Count; i++)
        {
            if (!prefabObject[i]) continue;

            GameObject go = prefabObject[i] as GameObject;
            if (go)
            {

                go.SetActive(false);
                
                GUILoadingPanel _loadingPanel = go.GetComponent<GUILoadingPanel>();
                // If several panels carry GUILoadingPanel, the last one in the list is kept.
                if (_loadingPanel)
                {
                    this.loadingPanel = _loadingPanel;

                    this.loadingPanel.Initialize();

                }

            }
        }
    }

    public void ResetGui()
    {

    }
}
