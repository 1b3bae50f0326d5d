/// <summary>
/// The own-monopoly bits of bound items, tested on Item.MonopolyType with TestOwnMonopolyType, and
/// the quest-item bit of ucMonopoly, tested with TestMonoplyItem.
/// </summary>
public enum eItemMonopolyStatus
{
    _ITEM_MONOPOLY_OWN_TYPE_PERMANENT_LOCK = 0x01,              //永久绑定
    _ITEM_MONOPOLY_OWN_TYPE_AUTO_UNLOCK_IN_A_WEEK = 0x08,       //一周后自动解绑
    _ITEM_MONOPOLY_OWN_TYPE_UNLOCK_AFTER_USE_IN_A_WEEK = 0x80,  //使用后一周解绑
    _ITEM_MONOPOLY_OWN_TYPE_PERMANENT_LOCK_USED = 0x100,        //使用后永久绑定
    _ITEM_MONOPOLY_TYPE_QUEST_ITEM = 0x100,                     //任务物品(ucMonopoly)
}
