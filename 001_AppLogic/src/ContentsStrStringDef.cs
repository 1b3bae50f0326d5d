/// <summary>
/// Ids of StrDef strings used by the QR-code login dialog.
/// </summary>
public enum ContentsStrStringDef : uint
{
    STR_WARHORSE_WAIT = 50701,
    STR_CANCEL = 50702,
    STR_PASSPORT_ADD_OR_LOGIN_FAIL = 50703,
    STR_CONFIRM = 50704,
}
