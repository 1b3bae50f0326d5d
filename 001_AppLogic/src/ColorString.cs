/// <summary>
/// 常用颜色字体模板
/// </summary>
public class ColorString
{
    /// 白色
    public const string STRCOLOR_WHITE = "<color=#ffffffff>{0}</color>";

    /// 绿色
    public const string STRCOLOR_GREEN = "<color=#00ff00ff>{0}</color>";

    /// 黄色
    public const string STRCOLOR_YELLOW = "<color=#ffff00ff>{0}</color>";

    /// 亮黄色
    public const string STRCOLOR_LYELLOW = "<color=#e8a900ff>{0}</color>";

    /// 浅黄色
    public const string STRCOLOR_GYELLOW = "<color=#f600ffff>{0}</color>";

    /// 蓝色
    public const string STRCOLOR_BLUE = "<color=#0080ffff>{0}</color>";

    /// 红色
    public const string STRCOLOR_RED = "<color=#ff0000ff>{0}</color>";

    /// 橙色
    public const string STRCOLOR_ORANGE = "<color=#ff8040ff>{0}</color>";

    /// 亮红
    public const string STRCOLOR_BRED = "<color=#ff00ffff>{0}</color>";

    /// 亮蓝
    public const string STRCOLOR_C_BLUE = "<color=#60c0ffff>{0}</color>";
}
