/*
 * Loads scenes for the app. Awake stores the singleton, subscribes to C++ LoadScene messages and
 * adds the AppConnectServer scene additively. LoadScene looks up the scene's resource name in the
 * config by its enum value, records it as the running scene and loads its asset. A coroutine then
 * loads it asynchronously, reporting progress through onLevelloading and holding activation until
 * loading reaches 0.9.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using CppInterface;
using CppMsg;

namespace GameLogic
{
    public class SceneMgr : MonoBehaviour
    {
        public static string sceneLoading = "Loading";

        public static SceneMgr Instance { get { return instance; } }
        private static SceneMgr instance = null;

        /// <summary>
        /// Called each frame with the raw progress below 0.9, then once with 1 just before
        /// activation.
        /// </summary>
        public static System.Action<float> onLevelloading;

        /// <summary>
        /// 场景定义需和配置表一至
        /// </summary>
        public enum SceneDefine : int
        {
            /// <summary>
            /// The values are the type ids looked up in the scene config. Awake instead uses the
            /// member name as the scene name.
            /// </summary>
            AppStart = 0,
            AppMain = 2,
            AppConnectServer = 8,
        }

        void Awake()
        {
            instance = this;

            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgLoadScene>((uint)CppMsgId.LoadScene, RecvCppLoadSceneMsg);

            if (!m_BHadCommonDlgLoad)
            {
                m_BHadCommonDlgLoad = true;
            }

            // Loaded by the enum member's name, with no config lookup and no asset loading.
            SceneManager.LoadScene(SceneMgr.SceneDefine.AppConnectServer.ToString(), LoadSceneMode.Additive);
        }


        void OnDestroy()
        {
        }
        #region Resources Function

        /// <summary>
        /// An unknown scene id only logs an error. RunningScene is updated before the asset load,
        /// so it changes even if LoadAsssetScene returns false and nothing is loaded.
        /// </summary>
        public void LoadScene(SceneDefine sceneId, LoadSceneMode loadMode = LoadSceneMode.Single, bool withoutUi = false)
        {
            LogModule.LogDebug("LoadScene:{0}", sceneId);
            DataConfig.Scene sceneData = Singleton<GameContents>.Get().sceneConfig.GetSceneInfoByTypeId((uint)sceneId);

            if (sceneData == null)
            {
                LogModule.Error("cannot find scene" + sceneId.ToString());
                return;
            }

            Singleton<AppManager>.Instance.RunningScene = (uint)sceneId;
            m_LoadWithoutUi = withoutUi;
            string name = sceneData.resName;

            if (ResManager.LoadAsssetScene(name + ".unity"))
            {

                StartCoroutine(LoadSceneAsync(name, loadMode));
            }
        }
        #endregion


        private void RecvCppLoadSceneMsg(CppMsgLoadScene msg)
        {
            if (msg != null)
            {
                // Any received id is cast without checking; ids with no config entry end in
                // LoadScene's error log.
                LoadScene((SceneDefine)msg.nSceneId, LoadSceneMode.Single, msg.bWithoutUi);
            }
        }
        /// <summary>
        /// 异步加载场景
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        private IEnumerator LoadSceneAsync(string level, LoadSceneMode loadMode)
        {
            // Waits 0.1 s and releases resources before loading starts.
            yield return new WaitForSeconds(0.1f);
            ResManager.Instance.ReleaseResources(null);
            AsyncOperation async = LoadLevelAsync(level, loadMode);
            async.allowSceneActivation = false;
            // With activation held back, Unity's progress stops at 0.9. Example: readings of 0.3
            // and 0.6 are reported as they are, then 1 is reported and activation is allowed.
            while (async.progress < 0.9f)
            {
                SetLoadingPercentage(async.progress);
                yield return new WaitForEndOfFrame();
            }
            SetLoadingPercentage(1);
            async.allowSceneActivation = true;
        }

        private void SetLoadingPercentage(float percent)
        {
            if (onLevelloading != null)
                onLevelloading(percent);
        }

        /// <summary>
        /// 同步加载场景
        /// </summary>
        /// <param name="level"></param>
        private void LoadLevel(string level, LoadSceneMode loadMode)
        {
            SceneManager.LoadScene(level, loadMode);
        }

        /// <summary>
        /// 异步加载场景
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        private AsyncOperation LoadLevelAsync(string level, LoadSceneMode loadMode)
        {
            return SceneManager.LoadSceneAsync(level, loadMode);
        }

        private bool m_BHadCommonDlgLoad = false;

        private bool m_LoadWithoutUi = false;
    }
}
