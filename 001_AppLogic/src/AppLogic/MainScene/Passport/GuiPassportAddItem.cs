using UnityEngine;

namespace AppLogic.MainScene.Passport
{
    /// <summary>
    /// The "add passport" row at the end of the passport list; a click opens the add dialog,
    /// which returns to the list.
    /// </summary>
    class GuiPassportAddItem : MonoBehaviour
    {
        public void OnClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, null, AppMainScene.EnumSubDlg.PassportListDlg);
        }
    }
}
