/*
 * Static front end for UI helpers. It resolves numeric text IDs through the string config in
 * GameContents, fills them in with string.Format, and hands the result to the shared dialogs on
 * GuiCommonDlg.Instance: tips, the wait box, the OK and OK/Cancel boxes, item tips and the number
 * keyboard. It also splits a packed look-face number into decimal digit fields, looks up item
 * types across two item configs, and holds text ID constants for use with GET_STR. MyZone is an
 * empty GUIBaseWindow subclass.
 */
using System;
using AppLogic;
using DataConfig;
using MyGUI.CommonDlg;
using UnityEngine.Events;

public class ND
{
    //得到字符串

    public static string GET_STR(uint id)
    {
        // Every ID-based helper here goes through this lookup, so the IDs they are given must
        // exist in strDefConfig.
        return Singleton<GameContents>.Get().strDefConfig.GetStrById(id);
    }

    /* 
        显示消息
        */

    public static void ADD_MSG(uint id, params object[] args)
    {
        // string.Format throws FormatException when the looked-up text uses more placeholders than
        // args supplies.
        string info = string.Format(GET_STR(id), args); //把参数填充到文本中
        GuiCommonDlg.Instance.dlgTip2.ShowMsg(info, 2f);
    }
    public static void CloseMsg()
    {
        GuiCommonDlg.Instance.dlgTip2.Close();
    }
    /* 
    显示消息
    */

    public static void ADD_MSG(string format, params object[] args)
    {
        // Takes the format text directly and skips the ID lookup, so callers can pass text that is
        // already composed.
        string info = string.Format(format, args); //把参数填充到文本中
        GuiCommonDlg.Instance.dlgTip2.ShowMsg(info, 2);
    }

    //等待框
    public static void ShowWait(string strInfo)
    {
        GuiCommonDlg.Instance.dlgWait.ShowMsg(strInfo, "", null, 20f, 1);
    }
    public static void ShowWaitWithTimeoutCallback(string strInfo, GuiCommonDlg.CommonDlgCallBack callback)
    {
        // Makes the same call as ShowWait but passes a callback instead of null.
        GuiCommonDlg.Instance.dlgWait.ShowMsg(strInfo, "", callback, 20f, 1);
    }
    public static void CloseWait()
    {
        GuiCommonDlg.Instance.dlgWait.Close(false);
    }

    /* 
    字符串提示
    */
    public static void ShowOkCancel(string strInfo, GuiCommonDlg.CommonDlgCallBack callback)
    {
        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strInfo, callback);
    }

    /* 
           web页面
           */
    public static void ShowWeb(string strUrl, string strTitle, AppMainScene.EnumSubDlgAppCommon returnDlg = AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn)
    {
        // Packs the URL first and the title second into the string list handed to the WebView
        // sub-dialog. returnDlg is forwarded unchanged.
        CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
        info.infos.Add(strUrl);
        info.infos.Add(strTitle);
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.WebView, info, returnDlg);
    }

    /*
    显示确定的对话框
    */
    public static void ShowOk(string format, params object[] args)
    {
        string info = string.Format(format, args); //把参数填充到文本中
        GuiCommonDlg.Instance.dlgOk.ShowMsg(info);
    }
    //显示指引页面窗口
    public static void ShowInstructionDlg(int iPageEnum)
    {
        CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
        // The page number is passed as its decimal text; for example, 3 becomes "3".
        info.infos.Add(iPageEnum.ToString());
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, info);
    }
    public static void ShowOk(uint id, params object[] args)
    {
        // Resolves the text ID first, then formats the result exactly as the string overload does.
        ShowOk(GET_STR(id), args);
    }
    public static void ShowOk(string format, GuiCommonDlg.CommonDlgCallBack callback, params object[] args)
    {
        string info = string.Format(format, args);//把参数填充到文本中
        GuiCommonDlg.Instance.dlgOk.ShowMsg(info, callback);
    }
    public static void CloseOk()
    {
        GuiCommonDlg.Instance.dlgOk.Close();
    }
    public static void ShowTip(string content)
    {
        GuiCommonDlg.Instance.dlgTip.ShowMsg(content, 2f);
    }
    public static void OpenTip(Item pItem,UnityAction onClose = null)
    {
        if (pItem != null)
        {
            // Items in the pet package go to the monster tip even if they are equipment.
            // Otherwise, equipment and new mounts use the equip tip and all other items use the
            // item tip. A null item opens nothing.
            if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
            {
                GuiCommonDlg.Instance.wndMonsterTip.FlushItem(pItem, onClose);
            }
            else if (pItem.IsEquipment() || pItem.IsNewMount())
            {
                GuiCommonDlg.Instance.wndEquipTip.FlushItem(pItem, onClose);
            }
            else
            {
                GuiCommonDlg.Instance.wndItemTip.FlushItem(pItem, onClose);
            }
        }
    }
    public static void CloseTips()
    {
        // Closes all three tip windows because OpenTip may have opened any of them.
        GuiCommonDlg.Instance.wndMonsterTip.OnClose();
        GuiCommonDlg.Instance.wndEquipTip.OnClose();
        GuiCommonDlg.Instance.wndItemTip.OnClose();
    }

    /*
    显示中间的消息
    */
    public static void AddMsg3(uint id, params object[] args)
    {
        string info = string.Format(GET_STR(id), args); //把参数填充到文本中
        GuiCommonDlg.Instance.dlgTip3.ShowMsg(info, 2f);
    }

    public static UInt32 GetLookField(UInt32 dwLookFace)
    {
        // The look-face number is split by decimal position. For 12345678 this method gives 5678,
        // GetFaceField gives 234 (the fifth to seventh digits from the right), GetSexField gives 8
        // (the last digit, shared with this field), and GetTransformLookField gives 1 (everything
        // above seven digits).
        return dwLookFace % 10000;
    }

    public static UInt32 GetFaceField(UInt32 dwLookFace)
    {
        return (dwLookFace / 10000) % 1000;
    }

    public static UInt32 GetSexField(UInt32 dwLookFace)
    {
        return dwLookFace % 10;
    }

    public static UInt32 GetTransformLookField(UInt32 dwLookFace)
    {
        return dwLookFace / 10000000;
    }
    public static ItemType GetItemInfoByTypeId(UInt32 idItemType)
    {
        // Looks in itemConfig first and falls back to itemConfig1 only on a miss. A null result
        // means neither config has the type.
        ItemType itemType = Singleton<GameContents>.Get().itemConfig.GetItemInfoByTypeId(idItemType);
        if (itemType == null)
        {
            itemType = Singleton<GameContents>.Get().itemConfig1.GetItemInfoByTypeId(idItemType);
        }
        return itemType;
    }
    public static void ShowNumKeyboard(UnityEngine.UI.Text txt, GuiNumberKeyboard.DelKeyboardHide del, int length, GuiNumberKeyboard.TextChange deleTextChange, bool inputOverwrite = false, bool allowZeroFirst = true)
    {
        GuiCommonDlg.Instance.DlgNumKeyboard.ShowNumKeyboard(txt, del, length, deleTextChange, inputOverwrite, allowZeroFirst);
    }

    //大富翁(积分地图)的字符串
    public const uint UI_LOTTERY_INTEGRAL = 51001;
    public const uint IntegaralMapInfoErrorTip = 51002;
    public const uint IntegralCountError = 51003;
    public const uint IntegaralNotable = 51004;
    public const uint NotEnoughShakeTimeTip = 51005;
    public const uint UI_KAIBAOXIANG = 51006;
    public const uint WAITING = 51007;
    public const uint IntegralSet = 51008;
    public const uint IntegralSetAll = 51009;
    public const uint ConfirmSetting = 51010;
    public const uint Cancel = 51011;
    public const uint LeaveLotteryMap = 51012;
    public const uint IntegralNotCrash = 51013;

    //角色面板的字符串
    public class eTextStrDefine
    {
        /// <summary>
        /// Text IDs 50901 to 50919, resolved through GET_STR.
        /// </summary>
        public const uint eText_Player_PackSize = 50901;
        public const uint eText_Player_Life = 50902;
        public const uint eText_Player_Mana = 50903;
        public const uint eText_XinfaRogueMana = 50904;
        public const uint eText_Player_Atk = 50905;
        public const uint eText_Player_Def = 50906;
        public const uint eText_Player_MagicAtk = 50907;
        public const uint eText_Player_MagicDef = 50908;
        public const uint eText_Player_ElementAny = 50909;
        public const uint eText_Player_ElementMetal = 50910;
        public const uint eText_Player_ElementWood = 50911;
        public const uint eText_Player_ElementWater = 50912;
        public const uint eText_Player_ElementNone = 50913;
        public const uint eText_Player_NonFamily = 50914;
        public const uint eText_Player_Battle = 50915;
        public const uint eText_Player_Info = 50916;
        public const uint eText_Player_TianChong = 50917;
        public const uint eText_Player_Package = 50918;
        public const uint eText_Player_Detail = 50919;
    }
}

public class MyZone : GUIBaseWindow
{
    public MyZone()
    {
    }
}
