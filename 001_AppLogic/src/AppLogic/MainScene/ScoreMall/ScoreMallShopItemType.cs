/*
 * Kinds of score mall goods: game items or physical app items.
 */
namespace AppLogic.MainScene.ScoreMall
{
    public enum ScoreMallShopItemType
    {
        TypeItem = 0,       // 游戏道具
        TypeAppItem = 1,    // app实物
    }
}
