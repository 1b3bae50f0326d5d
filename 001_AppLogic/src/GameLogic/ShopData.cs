/*
 * Shop data types. VipShopEx_Item_Info is one item from the local shop config, and VipShopItemInfo
 * holds the fields of a VIP shop item record. ShopData keeps shop id constants, version bit flags,
 * and a mapping from a config file's version number to the flag that is tested against each item's
 * Version mask.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DataConfig;

namespace GameLogic
{
    namespace Market
    {
        public class VipShopEx_Item_Info
        {
            public uint itemType;
            public int costType;
            public int version;
            public int iNew;
            public int commend;
            public int OEM;
            public string describe;
            public int returnEmoney;
            public long BeginTime;
            public long EndTime;

            /// <summary>
            /// Keeps only bits 1, 2 and 16 of costType and drops all other bits. For example,
            /// costType 23 (1+2+4+16) gives 19.
            /// </summary>
            public int GetPayTypeMask()
            {
                int resule = 0;
                if ((costType & 1) == 1)
                {
                    resule++;
                }
                if ((costType & 2) == 2)
                {
                    resule += 2;
                }
                if ((costType & 16) == 16)
                {
                    resule += 16;
                }
                return resule;
            }

        }

        public class VipShopItemInfo
        {
            public uint dwMaxPage;      //没用过
            public uint idItemType;     //商品ID
            public uint dwRemindingTime;    //没用过
            public uint nNumber;        //玩家可见库存,扣除预留量后的可见部分
            public uint dwPrice;        //没用过
            public uint dwTotalNumber;     //预留量
            public uint nCostTypeFlag;   //1 E币支付  2金币支付  32点券支付   nCostTypeFlag为二进制位组合
            public uint nNextSellNum;     //下一份商品
            public uint nNextPerSell;     //每次出现的份数
            public uint eShopType;
            public uint nNewGoods;    //1 新品 0不是新品
            public uint dwResetTime;       //商品重置时间
        }

        public class ShopData
        {
            public const uint _VIP_SHOP_ID_NORMAL = 1207;
            public const uint _MARRY_RING_DRESS_SHOP = 1010;
            public const uint _MAX_ITEMTYPE_AMOUNT_OF_SHOP = 256;
            public const uint _ACTIVITY_SECRET_SHOP = 14839;
            /// <summary>
            /// The version flags are distinct powers of two, so one item's Version value can
            /// combine several of them.
            /// </summary>
            public const int SHOP_VERSION_NORMAL = 1;
            public const int SHOP_VERSION_CLASSIC = 2;
            public const int SHOP_VERSION_TIME = 4;
            public const int SHOP_VERSION_QQ = 8;
            public const int SHOP_VERSION_BOSS = 16;
            public int iVipShowCurrentPage;
            public int iVipSecretShopType;


            public List<VipShopItemInfo> listVipShopItemInfos = new List<VipShopItemInfo>();

            /// <summary>
            /// Maps 1 to 1, 2 to 2, 3 to 4 and 5 to 16. Any other value, including 4, falls back to
            /// SHOP_VERSION_NORMAL, so SHOP_VERSION_QQ is never returned.
            /// </summary>
            public static int GetVersion(int ver)
            {
                if (ver == 1)
                {
                    return SHOP_VERSION_NORMAL;
                }
                else if (ver == 2)
                {
                    return SHOP_VERSION_CLASSIC;
                }
                else if (ver == 3)
                {
                    return SHOP_VERSION_TIME;
                }
                else if (ver == 5)
                {
                    return SHOP_VERSION_BOSS;
                }
                return SHOP_VERSION_NORMAL;
            }
        }
    }
}
