/// <summary>
/// Ids of StrDef strings for the pigeon cost line of the chat window.
/// </summary>
public class EChatLogic
{
    public const uint Tip_Cost_Pigeon = 50401;
    public const uint Tip_Cost_Vip_Pigeon = 50402;
}
