/*
 * Maps each profession key to a position record loaded from a protobuf array and hands out its x
 * and y values as a two-element float array. Load clears the table and keeps only the first record
 * for each repeated key.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;
namespace GameContent.Config
{
    public class GameMainCharacterPositionConfig : BaseConfig
    {
        public Dictionary<uint, DataConfig.GameMainCharacterPositionConfig> defInfo = new Dictionary<uint, DataConfig.GameMainCharacterPositionConfig>();

        public override Type type
        {
            get { return typeof(DataConfig.GameMainCharacterPositionConfigArray);}
        }

        public override string name
        {
            get { return "GameMainCharacterPositionConfig"; }
        }

        public override void Load(IExtensible data)
        {
            defInfo.Clear();
            DataConfig.GameMainCharacterPositionConfigArray cdata = data as DataConfig.GameMainCharacterPositionConfigArray;
            foreach (DataConfig.GameMainCharacterPositionConfig item in cdata.items)
            {
                // Repeated keys are skipped so Add never throws on them.
                if (!defInfo.ContainsKey(item.ProfessionKey))
                {
                    defInfo.Add(item.ProfessionKey, item);
                }
            }
        }

        public float[] GetPositionByProfessionKey(uint id)
        {
            DataConfig.GameMainCharacterPositionConfig info;
            defInfo.TryGetValue(id, out info);
            
            if (info != null)
            {
                // A fresh array is built on each call, index 0 holding xPos and index 1 yPos; an
                // unknown key returns null instead.
                float[] pos = new float[2];
                pos[0] = info.xPos;
                pos[1] = info.yPos;
                return pos;
            }

            return null;
        }
    }

}
