/// <summary>
/// Ids of StrDef strings used by the phone login dialog.
/// </summary>
public enum EnumClientString : uint
{
    /// <summary>
    /// The enum is uint-backed, so a member casts to the same uint id type that the constant
    /// classes use.
    /// </summary>
    LoginDlg_LoginErrorCode_WRONG_VERICODE = 50201,
    LoginDlg_LoginErrorCode_RELOGIN = 50202,
    LoginDlg_LoginErrorCode_INVALID_CODE = 50203,
    LoginDlg_LoginErrorCode_OTHER = 50204,
    /// <summary>
    /// Ids 50201 to 50204 are the login reply errors. 50205 to 50209 are the verification-code
    /// request errors, with the Default text at 50209 closing that group.
    /// </summary>
    LoginDlg_ReqVeriCodeErrorCode_REQUEST_FREQUENT = 50205,
    LoginDlg_ReqVeriCodeErrorCode_MORE_THAN_LIMIT = 50206,
    LoginDlg_ReqVeriCodeErrorCode_ErrCode_WRONG_PNONENO = 50207,
    LoginDlg_ReqVeriCodeErrorCode_NOT_QUALIFIED = 50208,
    LoginDlg_ReqVeriCodeErrorCode_Default = 50209,
    LoginDlg_PckVeriCode = 50210,
    LoginDlg_PckVeriCodeReminder = 50211,
    LoginDlg_ReqVeriCoding = 50212,
    LoginDlg_Wait = 50213,
    LoginDlg_InLogging = 50214,
    /// <summary>
    /// The last four ids are the input checks on the phone number and verification code fields.
    /// </summary>
    LoginDlg_Phone_Empty = 50215,
    LoginDlg_Phone_IsWrong = 50216,
    LoginDlg_Phone_VeriCodeEmpty = 50217,
    LoginDlg_Phone_VeriCodeIsWrong = 50218,
}
