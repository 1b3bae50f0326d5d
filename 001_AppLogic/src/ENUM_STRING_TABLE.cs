/// <summary>
/// Ids of StrDef strings used by the novel reader.
/// </summary>
public class ENUM_STRING_TABLE
{
    /// <summary>
    /// The ids run from 50501 to 50509 with no gaps, in the 505xx block, apart from the 504xx,
    /// 506xx, 507xx and 508xx blocks of the other string tables.
    /// </summary>
    public const uint STR_NOVEL_WAIT_FOR_CONTENT = 50501;
    public const uint STR_NOVEL_NO_NETWORK_NO_DOWNLOAD = 50502;
    public const uint STR_NOVEL_WAIT_FOR_CHAPTER = 50503;
    public const uint STR_NOVEL_NO_PREV_PAGE = 50504;
    public const uint STR_NOVEL_NO_PREV_CHP = 50505;
    public const uint STR_NOVEL_ALREADY_FINISH = 50506;
    public const uint STR_NOVEL_NO_NEXT_CHP = 50507;
    public const uint STR_NOVEL_PROGRESS_STRING = 50508;
    public const uint STR_NOVEL_NO_NETWORK = 50509;
}
