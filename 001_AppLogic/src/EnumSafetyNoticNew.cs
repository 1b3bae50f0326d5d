/// <summary>
/// SafetyNotice.NewNotice: Simple marks a general notice with its own title and content.
/// </summary>
public enum EnumSafetyNoticNew
{
    SafetyNoticeNew_Simple = 1,
}
