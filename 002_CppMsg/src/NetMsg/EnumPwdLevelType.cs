namespace NetMsg
{
    /// <summary>
    /// MsgPassportExamS2C.pwdLevel: only NORMAL_PASSWD passes the password check.
    /// </summary>
    public enum EnumPwdLevelType
    {
        NORMAL_PASSWD = 1,
    }
}
