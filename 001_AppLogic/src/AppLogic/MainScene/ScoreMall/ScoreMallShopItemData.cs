using UnityEngine;

// 积分商城兑换商店   数据
namespace AppLogic.MainScene.ScoreMall
{
    /// <summary>
    /// 每一项（英雄，技能等）的数据
    /// </summary>
    public class ScoreMallShopItemData
    {
        /// <summary>
        /// Plain field holder filled from server data; iPageIndex and personalItemCount are set
        /// outside this class, the latter only after a purchase.
        /// </summary>
        public uint idItem;             // psid
        public int type;                // CommodityType
        public int integral;            // exchange
        public int remainCount;         //global_remain_amount  全球剩余数量
        public int persionalRemainCount;//private_remain_amount  个人累购上限
        public int resetType;           // global_reset_type   全球重置周期类型
        public int personalResetType;   // private_reset_type  重置周期类型
        public int itemCount;           // itemCount
        public int personalItemCount;   //  >>购买之后从server获取
        public int iPageIndex;
        public ScoreMallShopItemData() {}
    }
}
