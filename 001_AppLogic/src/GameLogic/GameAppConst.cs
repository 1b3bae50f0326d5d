/*
 * App-wide switches: constants for dynamic resource updates and resource debug output, plus static
 * flags that can be changed at runtime.
 */
using UnityEngine;

namespace GameLogic
{
    public class GameAppConst
    {
        public const bool kEnableDynamicResUpdate = true; // 支持动态更新资源
        public static bool kEnabelUnloadAssetbundle = true; //是否每释放资源对象以后，都自动卸载其包含的AssetBundle
        public const bool kDebugResManager = false; // 调试信息开关
        public static bool bGameNetworkMonitor = false;
    }
}
