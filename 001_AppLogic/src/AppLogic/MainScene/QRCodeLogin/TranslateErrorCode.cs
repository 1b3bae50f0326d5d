/*
 * Maps numeric error codes, received as strings, to display text from the string table. There is
 * one enum and translator for the QR confirm reply and one pair for the QR login reply. The enums
 * share names but not values; for example, NOT_BIND is 14 for confirm and 12 for login, so each
 * code must go through the translator that matches its source. Both translators use int.Parse and
 * return empty text for USER_CANCEL. For unknown codes they log a warning and return string 10013
 * followed by the raw code.
 */
using UnityEngine;
using CppMsg;

namespace AppLogic.MainScene.QRCodeLogin
{
    // 用于翻译游戏和通用逻辑中的自定义错误码
    class TranslateErrorCode
    {
        // 二维码确认接口本身的错误码，客户端约定
        public enum QrCodeConfirmErrCode
        {
            TIME_OUT = 11,              // 超时
            WRONG_QRCODE = 12,          // 二维码无效
            NOT_BIND = 14,              // 没有绑定游戏账号
            INVALID = 15,               // 二维码过期
            REQUEST_LATER = 16,         // 二维码请求获得通过，请稍候
            FUNCTION_CLOSED = 18,       // 平台二维码登录功能已关闭
            GAMELOCK_OPEN = 19,         // Game账号已设置至充值保护状态
            USER_CANCEL = 21,           // 用户取消登录
        }
        // 二维码登录接口本身的错误码，客户端约定
        public enum QrCodeLoginErrCode
        {
            NOT_BIND = 12,              // 没有绑定游戏账号
            INVALID = 13,               // 二维码过期
            TIME_OUT = 14,              // 超时
            WRONG_QRCODE = 15,          // 二维码无效
            REQUEST_LATER = 16,         // 二维码请求获得通过，请稍候
            FUNCTION_CLOSED = 17,       // 平台二维码登录功能已关闭
            GAMELOCK_OPEN = 18,         // Game账号已设置至充值保护状态
            USER_CANCEL = 20,           // 用户取消登录
        }
        // 二维码确认接口本身的错误码，客户端约定
        public static string TranslateQrCodeConfirmErrCode(string strErrorCode)
        {
            // Throws FormatException on a non-numeric string. For example, "17" has no confirm
            // case and yields string 10013 followed by "17".
            int nConfirmCode = int.Parse(strErrorCode);

            switch (nConfirmCode)
            {
                case (int)TranslateErrorCode.QrCodeConfirmErrCode.TIME_OUT:         //超时
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10242);
                case (int)TranslateErrorCode.QrCodeConfirmErrCode.WRONG_QRCODE:     //二维码无效
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10243);
                case (int)TranslateErrorCode.QrCodeConfirmErrCode.NOT_BIND:         // 没有绑定游戏账号
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10233);
                case (int)TranslateErrorCode.QrCodeConfirmErrCode.INVALID:          // 二维码过期
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10234);
                case (int)TranslateErrorCode.QrCodeConfirmErrCode.REQUEST_LATER:    // 二维码请求获得通过，请稍候
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10246);
                case (int)TranslateErrorCode.QrCodeConfirmErrCode.FUNCTION_CLOSED:  // 平台二维码登录功能已关闭
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10272);
                case (int)TranslateErrorCode.QrCodeConfirmErrCode.GAMELOCK_OPEN:    // Game账号已设置至充值保护状态
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10273);
                // Empty text lets a caller skip showing any message; GuiQRCodeLoginConfirmDlg
                // checks for it.
                case (int)TranslateErrorCode.QrCodeConfirmErrCode.USER_CANCEL:
                    return string.Empty;  // 用户取消登录
                default:
                    LogModule.Warn("TranslateQrCodeConfirmErrCode:{0}", nConfirmCode);
                    // For example, "99" logs a warning and returns string 10013 with "99"
                    // appended.
                    return (Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode);
            }
        }
        // 二维码登录接口本身的错误码，客户端约定
        public static string TranslateQrCodeLoginErrCode(string strErrorCode)
        {
            // Same parsing rule as above, but codes follow QrCodeLoginErrCode; for example, 15 is
            // WRONG_QRCODE here but INVALID for confirm.
            int nConfirmCode = int.Parse(strErrorCode);
            switch (nConfirmCode)
            {
                case (int)TranslateErrorCode.QrCodeLoginErrCode.NOT_BIND:           //没有绑定游戏账号
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10233);
                case (int)TranslateErrorCode.QrCodeLoginErrCode.INVALID:            //二维码过期
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10234);
                case (int)TranslateErrorCode.QrCodeLoginErrCode.TIME_OUT:           // 超时
                    // TIME_OUT and WRONG_QRCODE use strings 10235 and 10236 here, unlike 10242 and
                    // 10243 in the confirm translator. The other shared names map to the same ids
                    // in both.
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10235);
                case (int)TranslateErrorCode.QrCodeLoginErrCode.WRONG_QRCODE:       // 二维码无效
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10236);
                case (int)TranslateErrorCode.QrCodeLoginErrCode.REQUEST_LATER:      // 二维码请求获得通过，请稍候
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10246);
                case (int)TranslateErrorCode.QrCodeLoginErrCode.FUNCTION_CLOSED:    // 平台二维码登录功能已关闭
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10272);
                case (int)TranslateErrorCode.QrCodeLoginErrCode.GAMELOCK_OPEN:      // Game账号已设置至充值保护状态
                    return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10273);
                case (int)TranslateErrorCode.QrCodeLoginErrCode.USER_CANCEL:        // 用户取消登录
                    return string.Empty;
                default:
                    LogModule.Warn("TranslateQrCodeLoginErrCode:{0}", nConfirmCode);
                    return (Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode);
            }
        }
    }
}
