namespace GameLogic
{
    /// <summary>
    /// usAction of a game-server syndicate message.
    /// </summary>
    public enum UsAction
    {
        SYNACT_SYNIDENTITYLINEONLY = 6,     //帮派名称
    }
}
