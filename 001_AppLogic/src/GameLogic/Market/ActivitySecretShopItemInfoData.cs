/*
 * Holds the secret shop item list. Each item is parsed from one space-separated string by AddItem.
 * HasData turns true once any item is stored, and Reset clears both the list and the flag.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic.Market
{
    public class ActivitySecretShopItemInfoData
    {
        private List<ActivitySecretShopItemInfo> _infoList = new List<ActivitySecretShopItemInfo>();
        public List<ActivitySecretShopItemInfo> InfoList
        {
            get
            {
                return _infoList;
            }
        }
        private bool _hasData;
        public bool HasData
        {
            get
            {
                return _hasData;
            }
        }
        /// <summary>
        /// Needs at least 6 fields, in order: item type, money, emoney, number, buy flag, surprise
        /// emoney. Shorter strings are ignored, and extra fields are unused. A field that fails to
        /// parse becomes 0 and a nonzero buy field means true. Example: "101 50 0 3 1 5" gives type
        /// 101, money 50, emoney 0, number 3, bought true, surprise 5.
        /// </summary>
        public void AddItem(string param)
        {
            string[] str1 = param.Split(' ');
            if (str1.Length > 5)
            {
                ActivitySecretShopItemInfo item = new ActivitySecretShopItemInfo();
                uint.TryParse(str1[0], out item.idItemType);
                uint.TryParse(str1[1], out item.dwMoney);
                uint.TryParse(str1[2], out item.dwEmoney);
                uint.TryParse(str1[3], out item.nNumber);
                uint result = 0;
                uint.TryParse(str1[4], out result);
                item.bBuy = result != 0;
                uint.TryParse(str1[5], out item.dwSurpriseEmoney);
                _infoList.Add(item);
                _hasData = true;
            }
        }

        public void Reset()
        {
            _hasData = false;
            _infoList.Clear();
        }
    }

    public class ActivitySecretShopItemInfo
    {
        public uint idItemType;
        public uint nNumber;
        public uint dwMoney;
        public uint dwEmoney;
        public uint dwSurpriseEmoney;
        public bool bBuy;

        public ActivitySecretShopItemInfo()
        {
            idItemType = 0u;
            nNumber = 0u;
            dwMoney = 0u;
            dwEmoney = 0u;
            dwSurpriseEmoney = 0u;
            bBuy = false;
        }
    }
}
