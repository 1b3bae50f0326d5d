/// <summary>
/// Ids of StrDef strings used by the pigeon (paid chat message) window.
/// </summary>
public class ECommon
{
    /// <summary>
    /// The ids in this class run one by one from 50301 to 50316. The _1, _5 to _8 suffixes do not
    /// follow the id numbers.
    /// </summary>
    public const uint ECommon_Pigeon_Send_Bind = 50301;
    public const uint ECommon_Pigeon_Send_Bind_1 = 50302;
    public const uint ECommon_Pigeon_Send_Bind_5 = 50303;
    public const uint ECommon_Pigeon_Send_Bind_6 = 50304;
    public const uint ECommon_Pigeon_Send_Bind_7 = 50305;
    public const uint ECommon_Pigeon_Send_Bind_8 = 50306;
    public const uint ECommon_Pigeon_NotSufficientFunds = 50307;
    public const uint ECommon_boothnumnull = 50308;
    public const uint ECommon_boothnuminvalid = 50309;
    public const uint ECommon_Booth_PigeonSend = 50310;
    public const uint ECommon_isUseFreetimes = 50311;
    public const uint ECommon_isUseToken = 50312;
    public const uint ECommon_isSendPigeon = 50313;
    public const uint ECommon_Tip = 50314;
    /// <summary>
    /// The button captions share this class's 503xx block with the pigeon texts. The other string
    /// classes use their own hundred-blocks, so a new id here must stay in 503xx.
    /// </summary>
    public const uint Button_SureButton = 50315;
    public const uint Button_CancelButton = 50316;
}
