/*
 * Indexes ItemType entries of a protobuf ItemTypeArray by their uID. Load fills the dictionary and
 * GetItemInfoByTypeId reads it.
 */
using System;
using System.Collections.Generic;
using DataConfig;
using ProtoBuf;

namespace GameContent.Config
{
    public class ItemConfig : BaseConfig
    {
        public Dictionary<uint, ItemType> itemInfo = new Dictionary<uint, ItemType>();

        /// <summary>
        /// Returns null when no item has this ID.
        /// </summary>
        public ItemType GetItemInfoByTypeId(uint id)
        {
            ItemType temp = null;
            if (itemInfo.TryGetValue(id, out temp))
            {
                return temp;
            }
            return null;
        }

        public override Type type
        {
            get { return typeof(ItemTypeArray); }
        }

        public override string name
        {
            get { return "ItemType"; }
        }

        /// <summary>
        /// Clears the dictionary, then keeps the first entry for each uID. The data must be an
        /// ItemTypeArray, or the foreach throws.
        /// </summary>
        public override void Load(IExtensible data)
        {
            itemInfo.Clear();
            ItemTypeArray configArr = data as ItemTypeArray;
            foreach (ItemType config in configArr.items)
            {
                if (!itemInfo.ContainsKey(config.uID))
                {
                    itemInfo.Add(config.uID, config);
                }
            }
        }
    }
}
