namespace NetMsg
{
    /// <summary>
    /// MsgPassportExamS2C.idCardStatus: any state above NOTBIND means an ID card is bound.
    /// </summary>
    public enum EnumIDCardDetectState
    {
        NOTBIND = 0,
    }
}
