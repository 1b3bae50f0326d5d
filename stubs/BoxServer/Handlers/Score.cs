// Stand-in for the game's servers: a box account's score (110/111 pushes) and the score shop (112 → 113, 122 → 123).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NetMsg;

namespace BoxServer
{
    /// <summary>
    /// A score shop item (seed "shop"). Type 0 is a game item (sent to a role), 1 a real good (sent to an
    /// address). Stock is shared by all accounts; PersonalLimit is what one account may take per PersonalReset
    /// period (0 none, 1 day, 2 week, 3 month).
    /// </summary>
    class ShopItem
    {
        public long Id;
        public int Type;
        public int Integral;
        public int Stock;
        public int PersonalLimit;
        public int PersonalReset;
    }

    partial class Seed
    {
        public List<ShopItem> Shop = new List<ShopItem>();
    }

    partial class Account
    {
        /// <summary>The account's score (seed "score").</summary>
        public long Score;
        /// <summary>What the account took of each item, by item id and period ("d20240101", "w2024-1", "m202401", "").</summary>
        public Dictionary<string, int> ShopTaken = new Dictionary<string, int>();
        /// <summary>The account's exchanges, for the record.</summary>
        public List<string> Orders = new List<string>();
    }

    static class Score
    {
        /// <summary>The total, at every login.</summary>
        [LoggedIn]
        static void PushTotal(AppSession s)
        {
            s.Net(110, new MsgTotalIntegral { totalIntegral = s.Account.Score });
        }

        /// <summary>Changes the account's score by delta and tells the app (111).</summary>
        public static void Change(AppSession s, long delta, int actionType = 0)
        {
            s.Account.Score += delta;
            Program.Log("score", "{0}: {1:+0;-0} = {2}", s.Account.Name, delta, s.Account.Score);
            s.Net(111, new MsgIntegralChange { actionType = actionType, integral = delta, totalIntegral = s.Account.Score });
        }

        static string TakenKey(ShopItem item)
        {
            DateTime today = DateTime.Today;
            switch (item.PersonalReset)
            {
                case 1: return item.Id + "/d" + today.ToString("yyyyMMdd");
                case 2: return item.Id + "/w" + ISOWeek.GetYear(today) + "-" + ISOWeek.GetWeekOfYear(today);
                case 3: return item.Id + "/m" + today.ToString("yyyyMM");
                default: return item.Id + "/";
            }
        }

        static int PersonalRemain(Account a, ShopItem item)
        {
            int taken;
            a.ShopTaken.TryGetValue(TakenKey(item), out taken);
            return item.PersonalLimit - taken;
        }

        /// <summary>MsgQueryIntegralShopItemC2S (1-based page) → 113, that page of the shop with this account's limits.</summary>
        [Net(112)]
        static void QueryShop(AppSession s, MsgQueryIntegralShopItemC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryIntegralShopItemC2S without a login: not answered");
                return;
            }
            int perPage = Math.Max(1, msg.countPerPage);
            List<ShopItem> shop = State.Seed.Shop;
            MsgQueryIntegralShopItemS2C reply = new MsgQueryIntegralShopItemS2C
            {
                pageIndex = msg.pageIndex,
                totalPage = (shop.Count + perPage - 1) / perPage,
            };
            foreach (ShopItem item in shop.Skip((msg.pageIndex - 1) * perPage).Take(perPage))
            {
                reply.items.Add(new IntegralShopItem
                {
                    idItem = item.Id,
                    type = item.Type,
                    integral = item.Integral,
                    remainCount = item.Stock,
                    persionalRemainCount = PersonalRemain(s.Account, item),
                    persionalResetType = item.PersonalReset,
                    persionalItemCount = item.PersonalLimit,
                });
            }
            s.Net(113, reply);
        }

        /// <summary>
        /// MsgExchangeIntegralItemC2S → (111) 123: the item is sent to the consignee (a role for a game item, an
        /// address for a real good) and its price taken from the score. Codes: 2 no such item, 5 no such consignee,
        /// 4 sold out, 3 personal limit reached, 1 not enough score.
        /// </summary>
        [Net(122)]
        static void Exchange(AppSession s, MsgExchangeIntegralItemC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgExchangeIntegralItemC2S without a login: not answered");
                return;
            }
            Account a = s.Account;
            ShopItem item = State.Seed.Shop.FirstOrDefault(i => i.Id == msg.itemId && i.Type == msg.type);
            string to = item == null ? null : item.Type == 0 ? Consignees.VirtualText(a, msg.consigneeId) : Consignees.RealText(a, msg.consigneeId);
            MsgExchangeIntegralItemS2C.returnCode code =
                item == null ? MsgExchangeIntegralItemS2C.returnCode.NOT_EXITS_SPECIAL_ITEM
                : to == null ? MsgExchangeIntegralItemS2C.returnCode.NOT_IN_EXCHANGE_TIME
                : item.Stock <= 0 ? MsgExchangeIntegralItemS2C.returnCode.NOT_SUFFICIENT_SUPPLY
                : PersonalRemain(a, item) <= 0 ? MsgExchangeIntegralItemS2C.returnCode.NOT_SATISFIED_LIMIT
                : a.Score < item.Integral ? MsgExchangeIntegralItemS2C.returnCode.NOT_ENOUGH_INTEGRAL
                : MsgExchangeIntegralItemS2C.returnCode.OK;
            if (code == MsgExchangeIntegralItemS2C.returnCode.OK)
            {
                item.Stock--;
                string key = TakenKey(item);
                int taken;
                a.ShopTaken.TryGetValue(key, out taken);
                a.ShopTaken[key] = taken + 1;
                a.Orders.Add(item.Id + " -> " + to);
                Program.Log("score", "{0} exchanges item {1} for {2}, sent to {3}", a.Name, item.Id, item.Integral, to);
                Change(s, -item.Integral);
            }
            s.Net(123, new MsgExchangeIntegralItemS2C { rtCode = code });
        }
    }
}
