public class GameDefine_Globals
{
    /// <summary>
    /// The parts of the player window that a MessageName.WndPlayer broadcast refreshes.
    /// </summary>
    public enum PlayerWindowTabs
    {
        Play = 1,       //帮派、家族、伴侣与战力信息
    }
}
