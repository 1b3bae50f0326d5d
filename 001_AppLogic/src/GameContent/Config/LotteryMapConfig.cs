/*
 * Indexes lottery map records by mapID from a protobuf array and returns one record per id, or
 * null when the id is absent. Load starts from an empty table, ignores a payload of another type,
 * and drops a later record whose mapID was already seen.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;

namespace GameContent.Config
{
    public class LotteryMapConfig : BaseConfig
    {
        public Dictionary<uint, DataConfig.LotteryMap> mapInfo = new Dictionary<uint, DataConfig.LotteryMap>();

        public override Type type
        {
            get { return typeof(DataConfig.LotteryMapArray);}
        }

        public override string name
        {
            get { return "LotteryMap"; }
        }

        public override void Load(IExtensible data)
        {
            mapInfo.Clear();
            DataConfig.LotteryMapArray cdata = data as DataConfig.LotteryMapArray;
            if (cdata != null)
            {
                foreach (DataConfig.LotteryMap item in cdata.items)
                {
                    if (!mapInfo.ContainsKey(item.mapID))
                    {
                        mapInfo.Add(item.mapID, item);
                    }
                }
            }
        }

        public DataConfig.LotteryMap GetMapByID(uint id)
        {
            DataConfig.LotteryMap info;
            mapInfo.TryGetValue(id,out info);
            // A missing id gives null rather than an exception.
            return info;
        }


    }
}
