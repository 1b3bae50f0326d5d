/// <summary>
/// Ids of StrDef strings for the not-logged-in prompt of the bottom panel.
/// </summary>
public enum EnumNetDefineTipId : uint
{
    ND_UIAPPNOTLOGIN = 50801,
    ND_UIAPPNOTLOGIN_BTNOK = 50802,
    ND_UIAPPNOTLOGIN_BTNCANCEL = 50803,
}
