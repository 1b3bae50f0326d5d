/*
 * Indexes the Audio entries of a protobuf AudioArray by clip ID, so audio settings can be looked
 * up by ID. Load fills the dictionary and GetAudioByID reads it.
 */
using System;
using System.Collections.Generic;
using DataConfig;
using ProtoBuf;

namespace GameContent.Config
{
    public class AudioConfig : BaseConfig
    {
        public Dictionary<int, DataConfig.Audio> audiosInfo = new Dictionary<int, DataConfig.Audio>();

        /// <summary>
        /// Returns null when no entry has this clip ID.
        /// </summary>
        public Audio GetAudioByID(int id)
        {
            Audio audio = null;
            audiosInfo.TryGetValue(id, out audio);
            return audio;
        }

        public override Type type {
            get { return typeof(AudioArray); }
        }

        public override string name {
            get { return "Audio"; }
        }

        /// <summary>
        /// Clears the dictionary before filling it. If the data is not an AudioArray, the
        /// dictionary is left empty. When two entries share a clip ID, the first one is kept.
        /// </summary>
        public override void Load(IExtensible data)
        {
            audiosInfo.Clear();
            AudioArray configArr = data as AudioArray;
            if (configArr != null)
            {
                foreach (Audio config in configArr.items)
                {
                    if (!audiosInfo.ContainsKey(config.clipID))
                    {
                        audiosInfo.Add(config.clipID, config);
                    }
                }
            }
        }
    }
}
