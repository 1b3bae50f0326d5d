/*
 * Maps rank definition ids to their Content text, loaded from a protobuf array. Load clears the
 * table and keeps the first definition for a repeated id, and GetStrById returns the text for a
 * known id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;
namespace GameContent.Config
{
    public class SynRankDefConfig : BaseConfig
    {
        public Dictionary<uint, DataConfig.SynRankDef> ranksInfo = new Dictionary<uint, SynRankDef>();

        public override Type type
        {
            get { return typeof(DataConfig.SynRankDefArray);}
        }

        public override string name
        {
            get { return "SynRankDef"; }
        }

        public override void Load(IExtensible data)
        {
            ranksInfo.Clear();
            DataConfig.SynRankDefArray cdata = data as DataConfig.SynRankDefArray;
            foreach (DataConfig.SynRankDef item in cdata.items)
            {
                if (!ranksInfo.ContainsKey(item.stringID))
                {
                    ranksInfo.Add(item.stringID, item);
                }
            }
        }

        public string GetStrById(uint id)
        {
            DataConfig.SynRankDef info;
            ranksInfo.TryGetValue(id, out info);
            if (info != null)
                return info.Content;

            // Missing ids return "undef id" plus the number, e.g. "undef id5", never null.
            return "undef id" + id;
        }
    }
}
