/*
 * Lists how often a score-mall shop item resets: none (0), per day (1), per week (2) or per month
 * (3).
 */
namespace AppLogic.MainScene.ScoreMall
{
    public enum ScoreMallShopItemResetType
    {
        INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_NONE = 0,
        INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_DAY = 1,
        INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_WEEK = 2,
        INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_MONTH = 3,
    }
}
