using System;

namespace AppLogic.MainScene.Passport
{
    /// <summary>
    /// Passport SMS replies carry the same error codes as the app login's, so they are translated
    /// by LoginErrorCodeTranslate: requests for a code (REQUEST_FREQUENT = 11, ...) and checks of
    /// a code (WRONG_VERICODE = 11, ...). Codes must be decimal integer strings.
    /// </summary>
    class PassportErrorCodeTranslate
    {
        public static string TranslateReqVeriCodeErrorCode(string strErrorCode)
        {
            return LoginErrorCodeTranslate.TranslateReqVeriCodeErrorCode(Int32.Parse(strErrorCode));
        }

        public static string TranslateReqUnbindVericodeErrorCode(string strErrorCode)
        {
            return LoginErrorCodeTranslate.TranslateReqVeriCodeErrorCode(Int32.Parse(strErrorCode));
        }

        public static string TranslateVeriCodeCheckErrorCode(string strErrorCode)
        {
            return LoginErrorCodeTranslate.TranslateLoginErrorCode(strErrorCode);
        }

        public static string TranslateUnbindPassportError(string strErrorCode)
        {
            return LoginErrorCodeTranslate.TranslateLoginErrorCode(strErrorCode);
        }
    }
}
