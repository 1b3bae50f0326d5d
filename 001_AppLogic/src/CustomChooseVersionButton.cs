/*
 * A version button filled from the server config. Clicking it passes the version's id, name and
 * comment, in that order, to the section-choice dialog, whose Init needs at least these three
 * entries.
 */
using UnityEngine;

public class CustomChooseVersionButton : MonoBehaviour
{
    public UnityEngine.UI.Text nameText;
    private VersionScrollerData vdata;

    public void SetData(string name)
    {
        nameText.text = name;
    }

    public void SetData(VersionScrollerData data)
    {
        vdata = data;
        if (vdata != null)
        {
            nameText.text = data.name;
        }
        else
        {
            nameText.text = "";
        }
    }

    public void OnClicked()
    {
        // A button given no data, or only a plain name, does nothing on click.
        if (vdata == null)
        {
            return;
        }
        CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
        info.infos.Add(string.Format("{0}", vdata.id));
        info.infos.Add(vdata.name);
        info.infos.Add(vdata.comment);
        AppLogic.AppMainScene.ShowAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.CustomGameChooseServerSection,
                        info, AppLogic.AppMainScene.EnumSubDlgAppCommon.CustomChooseServerVersion);
    }
}
