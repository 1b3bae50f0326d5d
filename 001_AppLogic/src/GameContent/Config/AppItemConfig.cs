/*
 * Builds a lookup of app item records keyed by item id from a deserialized protobuf array and
 * returns single records by id. Load empties the table first, skips a payload of another type or a
 * null one, and keeps the first record when ids repeat.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;
namespace GameContent.Config
{
    public class AppItemConfig : BaseConfig
    {
        public Dictionary<uint, DataConfig.AppItem> appItemList = new Dictionary<uint, AppItem>();

        public override Type type
        {
            get { return typeof(DataConfig.AppItemArray);}
        }

        public override string name
        {
            get { return "AppItem"; }
        }

        public override void Load(IExtensible data)
        {
            appItemList.Clear();
            DataConfig.AppItemArray cdata = data as DataConfig.AppItemArray;
            if(cdata != null)
            {
                foreach (DataConfig.AppItem item in cdata.items)
                {
                    if (!appItemList.ContainsKey(item.itemid))
                    {
                        appItemList.Add(item.itemid, item);
                    }
                }
            }
        }

        public DataConfig.AppItem GetItemById(uint id)
        {
            DataConfig.AppItem info;
            // TryGetValue leaves info null for an unknown id, so callers get null rather than an
            // exception.
            appItemList.TryGetValue(id,out info);
            return info;
        }
    }

}
