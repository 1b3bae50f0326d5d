/*
 * A scroller cell that shows one section's display name. Clicking it sends the section's id, name,
 * display name, version name and version id, in that order, as strings to the
 * CustomGameChooseServer dialog, and CustomServerDialogStep3.Init parses them back by position.
 */
using UnityEngine;
using MyGUI.CommonDlg;

public class CustomChooseSectionButtonCellView : EnhancedUI.EnhancedScroller.EnhancedScrollerCellView
{
    public UnityEngine.UI.Text nameText;
    private SectionScrollerData sdata;
    public SectionButtonDelegate clicked;

    public void SetData(SectionScrollerData data)
    {
        // Kept so that the click can rebuild the dialog arguments.
        sdata = data;
        nameText.text = data.showname;
    }

    public void OnClicked()
    {
        CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
        info.infos.Add(string.Format("{0}", sdata.id));
        info.infos.Add(sdata.name);
        info.infos.Add(sdata.showname);
        info.infos.Add(sdata.versionname);
        info.infos.Add(string.Format("{0}", sdata.versionId));
        AppLogic.AppMainScene.ShowAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.CustomGameChooseServer,
                       info, AppLogic.AppMainScene.EnumSubDlgAppCommon.CustomGameChooseServerSection);
    }

    public delegate void SectionButtonDelegate(SectionScrollerData data);
}
