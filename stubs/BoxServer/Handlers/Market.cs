// Stand-in for the game's servers: the market. The players' booths (seed "booths") are looked at and bought from afar
// (1009 booth actions, answered by 1015/125 and 1108); the secret shop (seed "secretShop") offers a few items that a
// role buys once each until the stock rolls over (1015/607, 1009 buy, 1015/608). A purchase is paid by the buyer's
// money or e-money, which the server checks and takes.
using System;
using System.Collections.Generic;
using System.Linq;
using CppMsg;

namespace BoxServer
{
    /// <summary>An item for sale at a booth: its price in money, or in e-money.</summary>
    class BoothItem : RoleItem
    {
        public uint Price;
        public uint EPrice;
    }

    /// <summary>A player's booth on a server, found by its number.</summary>
    class SeedBooth
    {
        public uint Number;
        public uint Owner;
        public string Name = "";
        public string Server = "";
        public List<BoothItem> Items = new List<BoothItem>();
    }

    /// <summary>An offer of the secret shop: the item, its number and its price in money or e-money.</summary>
    class SecretOffer
    {
        public uint Type;
        public uint Number = 1;
        public uint Money;
        public uint Emoney;
    }

    class SecretShopRule
    {
        /// <summary>How long a stock lasts; a role's purchases count until it rolls over.</summary>
        public uint RollSeconds = 3600;
        public List<SecretOffer> Offers = new List<SecretOffer>();
    }

    partial class Seed
    {
        public List<SeedBooth> Booths = new List<SeedBooth>();
        public SecretShopRule SecretShop = new SecretShopRule();
    }

    partial class Role
    {
        /// <summary>The secret shop offers (item types) bought in the current stock, and when the stock rolls over.</summary>
        public HashSet<uint> SecretBought = new HashSet<uint>();
        public uint SecretRollAt;
    }

    static class Market
    {
        // MsgItem.eAction, MsgName.enNameAct, MsgItemInfoEx.ItemInfoExAction, MsgUserAttrib.eUSERATTRIB.
        const uint ItemBuy = 1, BoothQuery = 114, BoothNext = 115, BoothBuy = 116, BoothQueryAgain = 118, BoothPrev = 148;
        const uint NameBoothOwner = 125, NameSecretShopQuery = 607, NameSecretShopBought = 608;
        const uint BoothRemote = 4, BoothRemoteEmoney = 5;
        const uint MoneyAttr = 4, EmoneyAttr = 46;
        const uint TxtImmediate = 2024;
        const uint SecretShopBuy = 2;

        static List<SeedBooth> Booths(GameSession s)
        {
            return State.Seed.Booths.Where(b => b.Server == s.ServerName).OrderBy(b => b.Number).ToList();
        }

        /// <summary>The booth with number dwData; none is dwData 0 (the app shows the number as not open).</summary>
        [ItemAct(BoothQuery)]
        [ItemAct(BoothQueryAgain)]
        static void Query(GameSession s, CppMsgItem msg)
        {
            Show(s, Booths(s).FirstOrDefault(b => b.Number == msg.dwData));
        }

        /// <summary>The booth after (before) the one numbered dwData, round the market; from 0 the first (last) one.</summary>
        [ItemAct(BoothNext)]
        [ItemAct(BoothPrev)]
        static void Page(GameSession s, CppMsgItem msg)
        {
            List<SeedBooth> booths = Booths(s);
            if (msg.usAction == BoothPrev)
            {
                booths.Reverse();
            }
            Show(s, booths.FirstOrDefault(b => msg.usAction == BoothNext ? b.Number > msg.dwData : b.Number < msg.dwData || msg.dwData == 0)
                ?? booths.FirstOrDefault());
        }

        static void Show(GameSession s, SeedBooth booth)
        {
            CppMsgName name = new CppMsgName { usType = NameBoothOwner, dwData = booth == null ? 0 : booth.Number };
            name.szBufs.Add(Wire.Gb.GetBytes(booth == null ? "" : booth.Name));
            s.Send(1015, name);
            foreach (BoothItem item in booth == null ? new List<BoothItem>() : booth.Items)
            {
                CppMsgItemInfoEx info = new CppMsgItemInfoEx
                {
                    ucAction = item.EPrice > 0 ? BoothRemoteEmoney : BoothRemote,
                    id = item.Id,
                    idOwner = booth.Number,
                    dwType = item.Type,
                    dwPrice = item.EPrice > 0 ? item.EPrice : item.Price,
                    usAmount = item.Amount,
                    usAmountLimit = item.AmountLimit,
                };
                info.szBuf.Add(Wire.Gb.GetBytes(item.Name));
                s.Send(1108, info);
            }
        }

        /// <summary>
        /// An item of booth usPosY (id) at its listed price (idTarget, in e-money when usPosX is 1): the buyer pays the
        /// owner and the item goes into the buyer's bag.
        /// </summary>
        [ItemAct(BoothBuy)]
        static void Buy(GameSession s, CppMsgItem msg)
        {
            Role buyer = s.Passport.Role;
            SeedBooth booth = Booths(s).FirstOrDefault(b => b.Number == msg.usPosY);
            BoothItem item = booth == null ? null : booth.Items.FirstOrDefault(i => i.Id == msg.id);
            bool emoney = item != null && item.EPrice > 0;
            uint price = item == null ? 0 : emoney ? item.EPrice : item.Price;
            string error = item == null ? "该物品已售出"
                : msg.idTarget != price || msg.usPosX != (emoney ? 1u : 0u) ? "摊位物品价格已变动"
                : booth.Owner == buyer.Id ? "不能购买自己摊位的物品"
                : Refusal(buyer, emoney ? 0 : price, emoney ? price : 0);
            if (error != null)
            {
                Refuse(s, "booth purchase", error);
                return;
            }
            booth.Items.Remove(item);
            Pay(s, buyer, emoney ? 0 : price, emoney ? price : 0);
            Role owner = Social.Find(booth.Owner);
            if (owner != null)
            {
                owner.Money += emoney ? 0 : price;
                owner.Emoney += emoney ? price : 0;
            }
            Give(s, buyer, item.Type, item.Amount, item.AmountLimit, item.Name);
            Program.Log("market", "{0} bought {1} ({2}) at booth {3} for {4} {5}", buyer.Name, item.Type, item.Amount, booth.Number, price, emoney ? "e-money" : "money");
        }

        /// <summary>The secret shop's offers for this role: "type money emoney number bought 0", and when the stock rolls over.</summary>
        [Name(NameSecretShopQuery)]
        static void SecretShop(GameSession s, CppMsgName msg)
        {
            Role role = s.Passport.Role;
            Roll(role);
            CppMsgName reply = new CppMsgName { usType = NameSecretShopQuery, dwData = role.SecretRollAt };
            foreach (SecretOffer offer in State.Seed.SecretShop.Offers)
            {
                reply.szBufs.Add(Wire.Gb.GetBytes(string.Format("{0} {1} {2} {3} {4} 0", offer.Type, offer.Money, offer.Emoney, offer.Number,
                    role.SecretBought.Contains(offer.Type) ? 1 : 0)));
            }
            s.Send(1015, reply);
        }

        /// <summary>A purchase (ITEMACT_BUY): the secret shop's offer dwData, once a stock, paid in e-money (ucPayType 1) or money (4).</summary>
        [ItemAct(ItemBuy)]
        static void BuyItem(GameSession s, CppMsgItem msg)
        {
            if (msg.id != SecretShopBuy)
            {
                Program.Log("game", "unhandled purchase way {0} of item {1}", msg.id, msg.dwData);
                return;
            }
            Role role = s.Passport.Role;
            Roll(role);
            SecretOffer offer = State.Seed.SecretShop.Offers.FirstOrDefault(o => o.Type == msg.dwData);
            bool emoney = msg.ucPayType == 1;
            string error = offer == null || msg.usBuyItemNumber != offer.Number ? "该商品已下架"
                : role.SecretBought.Contains(offer.Type) ? "该商品已售罄"
                : emoney && offer.Emoney == 0 || !emoney && (msg.ucPayType != 4 || offer.Money == 0) ? "不支持该付款方式"
                : Refusal(role, emoney ? 0 : offer.Money, emoney ? offer.Emoney : 0);
            if (error != null)
            {
                Refuse(s, "secret shop purchase", error);
                return;
            }
            role.SecretBought.Add(offer.Type);
            Pay(s, role, emoney ? 0 : offer.Money, emoney ? offer.Emoney : 0);
            Give(s, role, offer.Type, offer.Number, Math.Max(offer.Number, 1), "");
            s.Send(1015, new CppMsgName { usType = NameSecretShopBought, dwData = offer.Type });
            Program.Log("market", "{0} bought secret shop offer {1} for {2} {3}", role.Name, offer.Type, emoney ? offer.Emoney : offer.Money, emoney ? "e-money" : "money");
        }

        /// <summary>A new stock once the old one's time is up: nothing of it is bought yet.</summary>
        static void Roll(Role role)
        {
            if (State.Now() >= role.SecretRollAt)
            {
                role.SecretBought.Clear();
                role.SecretRollAt = State.Now() + State.Seed.SecretShop.RollSeconds;
            }
        }

        /// <summary>Why the role cannot pay this or take one more item, or null.</summary>
        static string Refusal(Role role, uint money, uint emoney)
        {
            return role.Money < money ? "金币不足"
                : role.Emoney < emoney ? "元宝不足"
                : role.At(GameItems.Bag).Count >= role.BagSize ? "背包已满"
                : null;
        }

        static void Refuse(GameSession s, string what, string error)
        {
            Program.Log("market", "{0} of {1} refused: {2}", what, s.Passport.Role.Name, error);
            s.Send(1004, GameLogin.Talk(TxtImmediate, error));
        }

        /// <summary>Takes the price and tells the app the role's money and e-money (1017).</summary>
        static void Pay(GameSession s, Role role, uint money, uint emoney)
        {
            role.Money -= money;
            role.Emoney -= emoney;
            s.Send(1017, GameLogin.Attrib(role, (MoneyAttr, role.Money), (EmoneyAttr, role.Emoney)));
        }

        static void Give(GameSession s, Role role, uint type, uint amount, uint amountLimit, string name)
        {
            RoleItem item = new RoleItem { Id = State.NewItemId(), Type = type, Position = GameItems.Bag, Amount = amount, AmountLimit = amountLimit, Name = name };
            role.Items.Add(item);
            GameItems.Push(s, item);
        }
    }
}
