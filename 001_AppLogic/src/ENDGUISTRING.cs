/// <summary>
/// Ids of StrDef strings used by the account safety check dialog.
/// </summary>
public class ENDGUISTRING
{
    public const uint GUI_SECURITY_CHECK_CHECKED_BUT_NOT_PASS = 50601;
    public const uint GUI_SECURITY_CHECK_NOT_GOOD_TIP_1 = 50602;
    public const uint GUI_SECURITY_CHECK_NOT_GOOD_TIP_2 = 50603;
    public const uint GUI_SECURITY_CHECK_NOT_GOOD_TIP_3 = 50604;
    public const uint GUI_SECURITY_CHECK_PASSED = 50605;
    public const uint GUI_SECURITY_CHECK_ITEMS_NOT_PASS_TIP = 50606;
    public const uint GUIACCOUNT_EDIT_ERROR = 50607;
}
