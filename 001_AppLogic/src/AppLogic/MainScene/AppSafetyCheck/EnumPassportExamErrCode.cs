namespace AppLogic.MainScene.AppSafetyCheck
{
    /// <summary>
    /// errcode values of a MsgPassportExamS2C that carries no result, following its own ErrCode
    /// (NOT_BIND 11, INVALID 12).
    /// </summary>
    public enum EnumPassportExamErrCode
    {
        kErrCode_Server = 13,       //服务器错误
        kErrCode_Time = 14,         //查询过于频繁
    }
}
