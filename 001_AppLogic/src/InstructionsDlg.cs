/*
 * Shows one help page, chosen by index, out of a list of panels. Init hides whatever page was
 * shown before, parses the first string argument as the page index and shows panels[index] for
 * indexes 0 to 7. OnShow(false) also hides the current page, so every opening starts from a clean
 * state.
 */
using AppLogic;
using CppMsg;
using System.Collections.Generic;
using UnityEngine;

public class InstructionsDlg : GUIBaseWindow
{
    public List<GameObject> panels;

    /// <summary>
    /// This is the only panel this dialog turned on. ResetUI hides just this one, so panels enabled
    /// elsewhere are left alone.
    /// </summary>
    private GameObject lastShowPanel;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
	
	}

    protected override void OnShow(bool show)
    {
        base.OnShow(show);
        if (!show)
        {
            ResetUI();
        }
    }

    private void ResetUI()
    {
        if (lastShowPanel != null)
        {
            lastShowPanel.SetActive(false);
            lastShowPanel = null;
        }
    }

    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);

        ResetUI();

        //根据参数控制帮助页的显示
        if (null != initInfo.infos && initInfo.infos.Count > 0)
        {
            switch (int.Parse(initInfo.infos[0]))
            {
                case 0:
                    lastShowPanel = panels[0];
                    break;
                case 1:
                    lastShowPanel = panels[1];
                    break;
                case 2:
                    lastShowPanel = panels[2];
                    break;
                case 3:
                    lastShowPanel = panels[3];
                    break;
                case 4:
                    lastShowPanel = panels[4];
                    break;
                case 5:
                    lastShowPanel = panels[5];
                    break;
                case 6:
                    lastShowPanel = panels[6];
                    break;
                case 7:
                    lastShowPanel = panels[7];
                    break;
                // Any index outside 0 to 7 leaves lastShowPanel null, so the dialog opens with no
                // page visible.
                default:
                    break;
            }

            if (lastShowPanel != null)
            {
                lastShowPanel.SetActive(true);
            }
        }
    }
}
