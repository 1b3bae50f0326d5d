/*
 * A Unity MonoBehaviour whose Awake, OnDestroy and OnEnable hooks and whose game-login result
 * handler all have empty bodies.
 */
using CppMsg;
using UnityEngine;

namespace GameLogic.Login
{
    public class GuiGameLoginDlg : MonoBehaviour
    {
        protected void Awake()
        {
        }

        protected void OnDestroy()
        {
        }

        void OnEnable()
        {
        }

        // 游戏登录
        private void OnGameLoginResult(CppMsgIntInfo msg)
        {
        }
    }
}
