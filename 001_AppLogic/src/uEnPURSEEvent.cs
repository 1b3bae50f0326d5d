/// <summary>
/// Purse events sent as the id of an item buy request (MsgItem.CreateBuyItemAndSend).
/// </summary>
public enum uEnPURSEEvent
{
    E_PURSE_EVENT_QUICKBUY = 1,                 //快速购买
    E_PURSE_EVENT_QUICKBUY_SECRET_SHOP = 2,     //神秘商店购买
}
