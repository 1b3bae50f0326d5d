/*
 * Server result of one draw: status code, awarded item ID and integral won.
 */
namespace AppLogic.MainScene.LotteryMap
{
    public class LotteryResultData
    {
        public int errorCode;
        public uint awardId;
        public uint integral;
    }
}
