/*
 * Numbers three kinds of guide page, starting from 1 instead of 0.
 */
namespace AppLogic.MainScene.NewPlayerGuide
{
    public enum PAGE_TYPE
    {
        SubDlg = 1,
        SubDlgAppCommon = 2,
        GuiCommon = 3,
    }
}
