/*
 * Shows one version entry's name and, when clicked, opens the server-section dialog with that
 * entry's id, name and comment packed as strings.
 */
using UnityEngine;
using UnityEngine.UI;
using AppLogic;
using CppMsg;

public class ChooseVersionButton : MonoBehaviour
{
    public Text nameText;

    VersionScrollerData vdata;

    /// <summary>
    /// Sets only the label and leaves vdata as it was, so this overload alone does not make
    /// OnClicked act.
    /// </summary>
    public void SetData( string name  )
    {
        nameText.text =  name;
    }

    public void SetData( VersionScrollerData data  )
    {
        vdata = data;
        if( vdata != null )
		nameText.text =  data.name;
		else
		  nameText.text = "";
    }

    public void OnClicked(  )
    {
        if (vdata == null)
            return;
        // The info list is positional: the id formatted as text, then the name, then the comment.
        // GameChooseServerVersion is passed as the third argument of ShowDlg.
        CppMsgStrInfo info = new CppMsgStrInfo();
        info.infos.Add(string.Format("{0}",vdata.id));
		info.infos.Add(vdata.name);
        info.infos.Add(vdata.comment);
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChooseServerSection, info, AppMainScene.EnumSubDlg.GameChooseServerVersion);
    }
}
