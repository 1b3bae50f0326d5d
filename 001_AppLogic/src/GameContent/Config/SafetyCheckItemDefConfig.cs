/*
 * Holds safety-check item definitions keyed by stringID, filled from a protobuf array, and looks
 * up either an item's Content text or its Url. Load clears the table and keeps the first
 * definition for each repeated id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;
namespace GameContent.Config
{
    public class SafetyCheckItemDefConfig : BaseConfig
    {
        public Dictionary<uint, DataConfig.SafetyCheckItemDef> defInfo = new Dictionary<uint, SafetyCheckItemDef>();

        public override Type type
        {
            get { return typeof(DataConfig.SafetyCheckItemDefArray);}
        }

        public override string name
        {
            get { return "SafetyCheckItemDef"; }
        }

        public override void Load(IExtensible data)
        {
            defInfo.Clear();
            DataConfig.SafetyCheckItemDefArray cdata = data as DataConfig.SafetyCheckItemDefArray;
            foreach (DataConfig.SafetyCheckItemDef item in cdata.items)
            {
                if (!defInfo.ContainsKey(item.stringID))
                {
                    defInfo.Add(item.stringID, item);
                }
            }
        }

        public string GetStrById(uint id)
        {
            DataConfig.SafetyCheckItemDef info;
            defInfo.TryGetValue(id,out info);
            if (info != null)
                return info.Content;

            // Unknown ids return "undef id" followed by the number instead of null.
            return "undef id" + id;
        }

        public string GetUrlById(uint id)
        {
            DataConfig.SafetyCheckItemDef info;
            defInfo.TryGetValue(id, out info);
            if (info != null)
                return info.Url;

            // The Url lookup falls back to the same marker text as GetStrById, so a missing id
            // yields that text rather than an empty or null url.
            return "undef id" + id;
        }
    }
}
