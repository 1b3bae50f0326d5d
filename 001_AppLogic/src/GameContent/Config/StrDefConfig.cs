/*
 * Indexes StrDef text entries of a protobuf StrDefArray by stringID. GetStrById returns their
 * content or a placeholder.
 */
using System;
using System.Collections.Generic;
using DataConfig;
using ProtoBuf;

namespace GameContent.Config
{
    public class StrDefConfig : BaseConfig
    {
        public Dictionary<uint, StrDef> strInfo = new Dictionary<uint, StrDef>();

        /// <summary>
        /// For a missing ID it returns a placeholder instead of null; for example, ID 42 gives
        /// "undef id42".
        /// </summary>
        public string GetStrById(uint id)
        {
            StrDef strConfig = null;
            strInfo.TryGetValue(id, out strConfig);
            if(strConfig != null)
            {
                return strConfig.Content;
            }
            else
            {
                return "undef id" + id;
            }
        }

        public override Type type
        {
            get { return typeof(StrDefArray); }
        }

        public override string name
        {
            get { return "StrDef"; }
        }

        /// <summary>
        /// Clears the dictionary, then keeps the first entry for each stringID. The data must be a
        /// StrDefArray, or the foreach throws.
        /// </summary>
        public override void Load(IExtensible data)
        {
            strInfo.Clear();
            StrDefArray strDefArr = data as StrDefArray;
            foreach (StrDef config in strDefArr.items)
            {
                if (!strInfo.ContainsKey(config.stringID))
                {
                    strInfo.Add(config.stringID, config);
                }
            }
        }
    }
}
