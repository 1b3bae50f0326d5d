/*
 * One map entry from the server: its ID and integral cost.
 */
namespace AppLogic.MainScene.LotteryMap
{
    public class IntegralMapData
    {
        public uint mapId;
        public uint cost;
    }
}
