/*
 * Forwards single-string log calls to LogModule, and keeps its GameObject alive across scene loads
 * so these public methods stay reachable.
 */
using UnityEngine;

namespace Base
{
    class LogModelForAndroid : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
            DontDestroyOnLoad(gameObject);
        }

        public void LogDebug(string info)
        {
            LogModule.LogDebug(info);
        }

        public void Error(string info)
        {
            LogModule.Error(info);
        }
        public void Warn(string info)
        {
            LogModule.Warn(info);
        }
        public void Info(string info)
        {
            LogModule.Info(info);
        }
    }
}
