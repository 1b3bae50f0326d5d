/// <summary>
/// Ids of StrDef strings used by the score mall views, passed straight to ND.GET_STR.
/// </summary>
public class ENG_STRING_ID
{
    public const uint eStr_andcamp_score_mall_detail_remain_guard = 50001;
    /// <summary>
    /// The four pool reset texts cover day, week, month and none.
    /// </summary>
    public const uint eStr_andcamp_score_mall_ResetTypeDay = 50002;
    public const uint eStr_andcamp_score_mall_ResetTypeWeek = 50003;
    public const uint eStr_andcamp_score_mall_ResetTypeMonth = 50004;
    public const uint eStr_andcamp_score_mall_ResetTypeNone = 50005;
    public const uint eStr_scoreMallDefaultItemName = 50006;
    public const uint eStr_scoreMallCannotBuy = 50007;
    public const uint eStr_scoreMallCannotBuy_NoRemain = 50008;
    public const uint eStr_scoreMallCannotBuy_NoRemain1 = 50009;
    public const uint eStr_scoreMallPersonalRemain_NoRemain = 50010;
    /// <summary>
    /// The personal reset texts are separate ids with only day, week and month and no "none" entry,
    /// unlike the pool reset texts above.
    /// </summary>
    public const uint eStr_scoreMall_personal_reset_day = 50011;
    public const uint eStr_scoreMall_personal_reset_week = 50012;
    public const uint eStr_scoreMall_personal_reset_month = 50013;
}
