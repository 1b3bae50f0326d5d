/// <summary>
/// errcode values of the survey replies. 0 is success; the others follow the replies' own ErrCode
/// numbering from 11.
/// </summary>
public enum MsgError
{
    ERROR_SUCCEED = 0,
    ERROR_SURVEY_NOT_OPEN = 11,                 //问卷未开放
    ERROR_SURVEY_NOT_ACCEPT = 12,               //问卷不再接受答卷
    ERROR_SURVEY_TIME_OUT = 13,                 //问卷已过期
    ERROR_SURVEY_SPACE_NOT_MEAT_TARGET = 14,    //不符合问卷对象
}
