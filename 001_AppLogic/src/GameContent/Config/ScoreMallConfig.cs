/*
 * Indexes score-mall item definitions by stringID from a protobuf array and returns one definition
 * per id. Load resets the table on each call, and when ids repeat only the first definition is
 * kept.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;

namespace GameContent.Config
{
    public class ScoreMallConfig : BaseConfig
    {
        public Dictionary<uint, DataConfig.ScoreMallItemDef> scoremallItemInfo = new Dictionary<uint, ScoreMallItemDef>();

        public override Type type
        {
            get { return typeof(DataConfig.ScoreMallItemDefArray);}
        }

        public override string name
        {
            get { return "ScoreMallItemDef"; }
        }

        public override void Load(IExtensible data)
        {
            scoremallItemInfo.Clear();
            DataConfig.ScoreMallItemDefArray cdata = data as DataConfig.ScoreMallItemDefArray;
            foreach (DataConfig.ScoreMallItemDef item in cdata.items)
            {
                // Checking ContainsKey first keeps Add from throwing on a repeated id.
                if (!scoremallItemInfo.ContainsKey(item.stringID))
                {
                    scoremallItemInfo.Add(item.stringID, item);
                }
            }
        }

        public DataConfig.ScoreMallItemDef GetItemById(uint id)
        {
            DataConfig.ScoreMallItemDef info;
            scoremallItemInfo.TryGetValue(id,out info);
            // An id that was not loaded returns null, so callers must check before use.
            return info;
        }
    }
}
