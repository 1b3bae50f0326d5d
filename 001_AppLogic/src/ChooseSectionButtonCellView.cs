/*
 * A scroller cell that shows one section and, on click, opens the server-choice dialog for that
 * section. SetData must run first, because OnClicked reads the stored record.
 */
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;
using AppLogic;

public class ChooseSectionButtonCellView : EnhancedScrollerCellView
{
    public delegate void SectionButtonDelegate(SectionScrollerData data);

    public Text nameText;
    private SectionScrollerData sdata;
    public SectionButtonDelegate clicked;

    public void SetData(SectionScrollerData data)
    {
        sdata = data;
        nameText.text = string.IsNullOrEmpty(data.showname) ? data.name : data.showname;
    }

    public void OnClicked()
    {
        CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
        // Five strings go to the dialog in this order: id, name, showname, versionname, versionId,
        // with the numbers formatted as text.
        info.infos.Add(string.Format("{0}", sdata.id));
        info.infos.Add(sdata.name);
        info.infos.Add(sdata.showname);
        info.infos.Add(sdata.versionname);
        info.infos.Add(string.Format("{0}", sdata.versionId));

        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChooseServer, info, AppMainScene.EnumSubDlg.GameChooseServerSection, false);
    }
}
