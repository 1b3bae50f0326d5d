namespace Network
{
    /// <summary>
    /// Numeric error codes of a QR-code login reply that offer a way out: rebinding the passport or
    /// setting up the secure lock. They sit beside TranslateErrorCode.QrCodeLoginErrCode.
    /// </summary>
    public enum PassportAddResult
    {
        PSR_ALREADY_BIND = 19,          //通行证已被绑定
        PSR_HAD_SECURE_LOCK = 21,       //通行证已设置安全锁
    }
}
