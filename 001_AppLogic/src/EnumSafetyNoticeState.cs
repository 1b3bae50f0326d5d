/// <summary>
/// SafetyNotice.State: a notice is added unread and becomes read once opened.
/// </summary>
public enum EnumSafetyNoticeState
{
    SafetyNoticeState_UnRead = 0,
    SafetyNoticeState_ReadEd = 1,
}
