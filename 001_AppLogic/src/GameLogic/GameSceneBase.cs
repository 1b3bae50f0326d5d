/*
 * Base scene component that forwards Unity's Awake, Start and Update to virtual hooks; by default,
 * Start plays the scene music.
 */
using UnityEngine;

namespace GameLogic
{
    public class GameSceneBase : MonoBehaviour
    {
        protected void Awake()
        {
            OnAwake();
        }

        protected void Start()
        {
            // 刷新背景音乐
            OnStart();
        }

        protected void Update()
        {
            OnUpdate();
        }

        protected virtual void OnAwake()
        {
        }

        /// <summary>
        /// A subclass that overrides this skips the music unless it calls the base hook.
        /// </summary>
        protected virtual void OnStart()
        {
            // 刷新背景音乐
            Singleton<AppManager>.Instance.PlaySceneMusic();
        }

        protected virtual void OnUpdate()
        {
        }
    }

}
