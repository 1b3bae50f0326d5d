/*
 * Indexes Scene entries of a protobuf SceneArray by sceneID. Scenes can also be found by resource
 * name through a linear scan.
 */
using System;
using System.Collections.Generic;
using DataConfig;
using ProtoBuf;

namespace GameContent.Config
{
    public class SceneConfig : BaseConfig
    {
        public Dictionary<uint, Scene> SceneInfo = new Dictionary<uint, Scene>();

        /// <summary>
        /// Returns null when no scene has this ID.
        /// </summary>
        public Scene GetSceneInfoByTypeId(uint id)
        {
            Scene temp = null;
            if (SceneInfo.TryGetValue(id, out temp))
            {
                return temp;
            }
            return null;
        }

        /// <summary>
        /// Scans every entry and returns the first whose resName equals sceneName, using a
        /// case-sensitive comparison in dictionary enumeration order, or null if none matches.
        /// </summary>
        public Scene GetSceneInfoByName(string sceneName)
        {
            foreach (var item in SceneInfo)
            {
                if (item.Value.resName.Equals(sceneName))
                {
                    return item.Value;
                }
            }
            return null;
        }

        public override Type type
        {
            get { return typeof(SceneArray); }
        }

        public override string name
        {
            get { return "Scene"; }
        }

        /// <summary>
        /// Clears the dictionary, then keeps the first entry for each sceneID. The data must be a
        /// SceneArray, or the foreach throws.
        /// </summary>
        public override void Load(IExtensible data)
        {
            SceneInfo.Clear();
            SceneArray configArr = data as SceneArray;
            foreach (Scene config in configArr.items)
            {
                if (!SceneInfo.ContainsKey(config.sceneID))
                {
                    SceneInfo.Add(config.sceneID, config);
                }
            }
        }
    }
}
