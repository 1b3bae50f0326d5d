/*
 * Indexes CommonConfig entries of a protobuf CommonConfigArray by their string key, and returns
 * either their numeric or their string value. Load fills the dictionary; GetNValue and GetStrValue
 * read it with fixed defaults for missing keys.
 */
using System;
using System.Collections.Generic;
using DataConfig;
using ProtoBuf;

namespace GameContent.Config
{
    public class CommonConfig : BaseConfig
    {
        /// <summary>
        /// Key names callers pass to GetNValue or GetStrValue.
        /// </summary>
        public static readonly string key_VeriCodeInterval = "VeriCodeInterval";
        public static readonly string key_VeriCodeInterval_Passport = "VeriCodeInterval_Passport";

        public Dictionary<string, DataConfig.CommonConfig> commonConfigInfo = new Dictionary<string, DataConfig.CommonConfig>();

        /// <summary>
        /// Returns 0 for a missing key, so a missing key and a stored value of 0 look the same to
        /// the caller.
        /// </summary>
        public int GetNValue(string strKey)
        {
            DataConfig.CommonConfig commonConfig = null;

            commonConfigInfo.TryGetValue(strKey, out commonConfig);

            if (commonConfig == null)
            {
                return 0;
            }

            return commonConfig.nValue;
        }

        /// <summary>
        /// Returns an empty string for a missing key.
        /// </summary>
        public string GetStrValue(string strKey)
        {
            DataConfig.CommonConfig commonConfig = null;

            commonConfigInfo.TryGetValue(strKey, out commonConfig);

            if (commonConfig == null)
            {
                return "";
            }

            return commonConfig.strValue;
        }

        public override Type type
        {
            get { return typeof(CommonConfigArray); }
        }

        public override string name
        {
            get { return "CommonConfig"; }
        }

        /// <summary>
        /// The data must be a CommonConfigArray; a null value or another type makes the foreach
        /// throw. When keys repeat, the first entry wins.
        /// </summary>
        public override void Load(IExtensible data)
        {
            commonConfigInfo.Clear();
            CommonConfigArray configArr = data as CommonConfigArray;
            foreach (DataConfig.CommonConfig config in configArr.items)
            {
                if (!commonConfigInfo.ContainsKey(config.ConfigKey))
                {
                    commonConfigInfo.Add(config.ConfigKey, config);
                }
            }
        }
    }
}
