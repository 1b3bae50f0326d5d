/*
 * Static translators that turn server return codes for game lock, game unlock, login lock and
 * login unlock into display text from strDefConfig. Codes about acting too often read an interval
 * in seconds from commonConfig and divide it by 60 to show whole minutes. Unmatched codes are
 * logged and shown as text 10013 with the code appended. The game-unlock and login-unlock
 * translators return an empty string for a user cancel.
 */
using System;
using UnityEngine;
using AppLogic;

namespace AppLogic.MainScene.SecretTool
{
    /// <summary>
    /// 密保锁定返回错误码
    /// </summary>
    class SecretToolErrorCodeTranslate
    {
        /// <summary>
        /// Each known code maps to one string id; only the frequency case needs a formatted value.
        /// </summary>
        public static string TranslateLockGameErrorCode(NetMsg.MsgLockGameS2C.ReturnCode nErrorCode)
        {
            switch (nErrorCode)
            {
                case NetMsg.MsgLockGameS2C.ReturnCode.LockFail:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10141U);
                case NetMsg.MsgLockGameS2C.ReturnCode.frequently:
                    // Integer division drops the remainder, so 150 seconds shows 2 minutes and 59
                    // seconds shows 0.
                    Int32 nTimeSec = Singleton<GameContents>.Instance.commonConfig.GetNValue("GameLockOperInterval") / 60; // 配置的秒数
                    return string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10142U), nTimeSec); // 请等待%d分钟后再锁定帐号
                case NetMsg.MsgLockGameS2C.ReturnCode.NoExist:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10143U);
                case NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready:
                     return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10144U); // 帐号已经被锁定
                case NetMsg.MsgLockGameS2C.ReturnCode.unverify:
                     return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10145U);// 密保令牌不匹配
                default:
                    LogModule.Warn("TranslateLockGameErrorCode:{0}", nErrorCode);
                    // Appending the enum value directly adds its name for a defined member and its
                    // number otherwise.
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013U) + nErrorCode;
            }
        }

        /// <summary>
        /// 方法描述：游戏解锁返回状态
        /// </summary>
        public static string TranslateUnLockGameErrorCode(NetMsg.MsgUnlockGameS2C.ReturnCode nErrorCode)
        {
            switch (nErrorCode)
            {
                case NetMsg.MsgUnlockGameS2C.ReturnCode.unlockFail:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10151U);
                case NetMsg.MsgUnlockGameS2C.ReturnCode.Frequently:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10152U);
                case NetMsg.MsgUnlockGameS2C.ReturnCode.NoExist:
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10153U);
                case NetMsg.MsgUnlockGameS2C.ReturnCode.NoLocked:
                     return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10139U); // 帐号已经被解除锁定
                case NetMsg.MsgUnlockGameS2C.ReturnCode.UserCancel: // 成功
                     // A user cancel yields an empty string, so callers can test
                     // for empty to mean no error.
                     return String.Empty;
                case NetMsg.MsgUnlockGameS2C.ReturnCode.unverify:
                    {
                        // Reads the same GameLockOperInterval key as the lock translator, so 600
                        // seconds shows 10.
                        Int32 nTimeSec1 = Singleton<GameContents>.Instance.commonConfig.GetNValue("GameLockOperInterval") / 60; // 配置的秒数
                        return  string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10327U), nTimeSec1);
                    }   
                default:
                     LogModule.Warn("TranslateUnLockGameErrorCode:{0}", nErrorCode);
                     // The cast to Int32 makes the appended part always a number, so code 7 gives
                     // text 10013 followed by "7".
                     return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013U) + (Int32)nErrorCode;
            }
        }

        /// <summary>
        /// 登录锁定错误码
        /// </summary>
        public static string TranslateLockLogonLockErrorcode(Int32 errCode)
        {
            // Takes a plain int and matches it against the MsgSetLogonLockS2C codes cast to int.
            switch (errCode)
            {
                case (int)NetMsg.MsgSetLogonLockS2C.ErrCode.HAS_SECURITY_KEY: 
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10206U);
                case (int)NetMsg.MsgSetLogonLockS2C.ErrCode.INVALID: 
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10202U);
                case (int)NetMsg.MsgSetLogonLockS2C.ErrCode.NOT_BIND: 
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10207U);
                case (int)NetMsg.MsgSetLogonLockS2C.ErrCode.FREQUENTLY:
                     {
                         // Uses LogonLockInterval instead of the game-lock key, so 300 seconds
                         // shows 5 minutes.
                         int nTimeSec = Singleton<GameContents>.Instance.commonConfig.GetNValue("LogonLockInterval") / 60; // 配置的秒数
                         return string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10201U), nTimeSec);
                     }
                default:
                     // Unmatched login-lock codes are logged as errors, whereas the game
                     // translators log warnings.
                     LogModule.Error("TranslateLockLogonLockErrorcode:{0}", errCode);
                     return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013U)+errCode;
            }
        }


        /// <summary>
        /// 解锁登录锁定返回状态
        /// </summary>
        public static string TranslateUnLockLogonLockErrorcode(Int32 errCode)
        {
            switch (errCode)
            {
                // NOT_BIND here maps to 10206, the same id that HAS_SECURITY_KEY uses when setting
                // the lock.
                case (int)NetMsg.MsgClearLogonLockS2C.ErrCode.NOT_BIND: 
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10206U);
                case (int)NetMsg.MsgClearLogonLockS2C.ErrCode.INVALID: 
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10202U);
                case (int)NetMsg.MsgClearLogonLockS2C.ErrCode.FREQUENTLY:
                     {
                         int nTimeSec = Singleton<GameContents>.Instance.commonConfig.GetNValue("LogonLockInterval") / 60; // 配置的秒数
                         return string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10328U), nTimeSec);
                     }
                // A user cancel returns an empty string (no message), the same convention as the
                // game unlock translator.
                case (int)NetMsg.MsgClearLogonLockS2C.ErrCode.USER_CANCEL:  
                     {
                         return string.Empty;
                     }
                default:
                    LogModule.Error("TranslateLockLogonLockErrorcode:{0}", errCode);
                    // The raw int code is appended after text 10013.
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013U) + errCode;
            }
        }

    }
}
