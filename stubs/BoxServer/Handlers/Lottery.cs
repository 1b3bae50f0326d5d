// Stand-in for the game's servers: the treasure-map lottery (156 → 157 maps, 158 → 159 a draw), paid with score.
using System;
using System.Collections.Generic;
using System.Linq;
using NetMsg;

namespace BoxServer
{
    /// <summary>A prize of a map: the app item shown (AppItem id), the score it gives and its weight in the draw.</summary>
    class LotteryPrize
    {
        public uint Award;
        public uint Integral;
        public int Weight = 1;
    }

    /// <summary>A treasure map (seed "lotteryMaps"): its id (the app's LotteryMap table), its price and prizes.</summary>
    class LotteryMapDef
    {
        public uint Id;
        public uint Cost;
        public List<LotteryPrize> Prizes = new List<LotteryPrize>();
    }

    partial class Seed
    {
        public List<LotteryMapDef> LotteryMaps = new List<LotteryMapDef>();
    }

    static class Lottery
    {
        // The result codes as GUILotteryMapMain reads them: 1 a prize, 2 not enough score, 3 no such map.
        const int Won = 1;
        const int NotEnoughScore = 2;
        const int NoSuchMap = 3;

        [Net(156)]
        static void QueryMaps(AppSession s, MsgQueryIntegralMapInfoC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryIntegralMapInfoC2S without a login: not answered");
                return;
            }
            MsgQueryIntegralMapInfoS2C reply = new MsgQueryIntegralMapInfoS2C();
            foreach (LotteryMapDef m in State.Seed.LotteryMaps)
            {
                reply.mapInfos.Add(new IntegralMapInfo { mapId = m.Id, cost = m.Cost });
            }
            s.Net(157, reply);
        }

        /// <summary>MsgIntegralLotteryC2S → (111 the price, 111 the prize) 159: one draw on the map, weighted by the prizes.</summary>
        [Net(158)]
        static void Draw(AppSession s, MsgIntegralLotteryC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgIntegralLotteryC2S without a login: not answered");
                return;
            }
            LotteryMapDef map = State.Seed.LotteryMaps.FirstOrDefault(m => m.Id == msg.mapId);
            MsgIntegralLotteryS2C reply = new MsgIntegralLotteryS2C();
            if (map == null || map.Prizes.Count == 0)
            {
                reply.errorCode = NoSuchMap;
            }
            else if (s.Account.Score < map.Cost)
            {
                reply.errorCode = NotEnoughScore;
            }
            else
            {
                Score.Change(s, -map.Cost);
                int roll = Random.Shared.Next(map.Prizes.Sum(p => p.Weight));
                LotteryPrize prize = map.Prizes.First(p => (roll -= p.Weight) < 0);
                if (prize.Integral > 0)
                {
                    Score.Change(s, prize.Integral);
                }
                reply.errorCode = Won;
                reply.awardId = prize.Award;
                reply.integral = prize.Integral;
            }
            s.Net(159, reply);
        }
    }
}
