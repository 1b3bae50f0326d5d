// Stand-in for the game's servers: the role's items and pets (seed role "items"), pushed at the enter-map action;
// the item message (1009, by usAction) handed to the handlers of every area.
using System;
using System.Collections.Generic;
using System.Linq;
using CppMsg;

namespace BoxServer
{
    /// <summary>A handler of one CppMsgItem usAction (MsgItem.eAction): static void F(GameSession s, CppMsgItem msg).</summary>
    class ItemActAttribute : SubAttribute
    {
        public ItemActAttribute(uint action) : base(1009, action)
        {
        }
    }

    /// <summary>
    /// An item of a role. Position as the app reads it (MsgItemInfo): 50 bag, 52 eggs, 53 pets, any other an equipped
    /// slot. Pets and eggs carry their pet's figures; an egg names the pet it hatches.
    /// </summary>
    class RoleItem
    {
        public uint Id;
        public uint Type;
        public uint Position;
        public string Name = "";
        public uint Amount = 1;
        public uint AmountLimit = 1;
        public uint Level = 1;
        public uint Life = 100;
        public uint MaxLife = 100;
        public uint Fidelity = 100;
        public uint Star;
        /// <summary>A pet: how often it was fed, as a normal, god and demon pet.</summary>
        public uint FeedTimes;
        public uint GodFeedTimes;
        public uint DemonFeedTimes;
        /// <summary>An egg: the pet type it hatches, and its brooding time in seconds.</summary>
        public uint Hatches;
        public uint HatchSeconds;
        /// <summary>An egg in a brood: when it hatches (unix seconds).</summary>
        public uint HatchAt;
    }

    partial class Role
    {
        public uint VipLevel;
        public uint BagSize = 40;
        public uint PetPackSize = 12;
        public uint EggPackSize = 6;
        public List<RoleItem> Items = new List<RoleItem>();

        public List<RoleItem> At(uint position)
        {
            return Items.Where(i => i.Position == position).ToList();
        }
    }

    static partial class State
    {
        static uint s_NextItemId = 900000000;

        /// <summary>A new item id, for items the server makes (purchases, hatched pets).</summary>
        public static uint NewItemId()
        {
            return ++s_NextItemId;
        }
    }

    static class GameItems
    {
        public const uint Bag = 50;
        public const uint Eggs = 52;
        public const uint Pets = 53;
        // MsgItemInfo.eItemInfoAction, MsgItem.eAction.
        const uint ItemInfoAdd = 1;
        const uint ItemActDrop = 3;
        const uint ActionEnterMap = 9541;

        [Game(1009)]
        static void Item(GameSession s, CppMsgItem msg)
        {
            GamePort.Dispatch(s, 1009, msg.usAction, msg);
        }

        /// <summary>Entering the map: the role's items, each a 1008, a pet's figures after it.</summary>
        [Action(ActionEnterMap)]
        static void EnterMap(GameSession s, CppMsgMsgAction msg)
        {
            if (s.Passport == null)
            {
                return;
            }
            foreach (RoleItem item in s.Passport.Role.Items)
            {
                Push(s, item);
            }
        }

        /// <summary>The item, new or changed, at its position (1008); a pet's figures follow (2037).</summary>
        public static void Push(GameSession s, RoleItem item)
        {
            CppMsgItemInfo info = new CppMsgItemInfo
            {
                ucAction = ItemInfoAdd,
                id = item.Id,
                dwType = item.Type,
                idOwner = s.Passport.Role.Id,
                ucPosition = item.Position,
                usAmount = item.Amount,
                usAmountLimit = item.AmountLimit,
            };
            info.szBufs.Add(Wire.Gb.GetBytes(item.Name));
            s.Send(1008, info);
            if (item.Position == Pets)
            {
                s.Send(2037, Figures(item));
            }
        }

        /// <summary>The item left the role's bag, eggs or pets (1009 ITEMACT_DROP).</summary>
        public static void Drop(GameSession s, RoleItem item)
        {
            s.Send(1009, new CppMsgItem { usAction = ItemActDrop, id = item.Id });
        }

        /// <summary>A pet's figures as the app's own pets get them (MsgEudemonAttrib, EUDATTRI_QUERY_SELF), or another player's (query 2).</summary>
        public static CppMsgEudemonAttrib Figures(RoleItem pet, uint query = 1)
        {
            CppMsgEudemonAttrib attrib = new CppMsgEudemonAttrib { idUser = query, idEudemon = pet.Id };
            // MsgEudemonAttrib.eEUDATTR: LIFE 6, MAXLIFE 7, FIDELITY 8, LEVEL 10, STAR_LEV 24.
            foreach (uint[] a in new[] { new[] { 6u, pet.Life }, new[] { 7u, pet.MaxLife }, new[] { 8u, pet.Fidelity }, new[] { 10u, pet.Level }, new[] { 24u, pet.Star } })
            {
                attrib.setEudemonAttrib.Add(new CppMsgST_EudemonAttribInfo { dwType = a[0], dwData = a[1] });
            }
            attrib.dwAttributeNum = (uint)attrib.setEudemonAttrib.Count;
            return attrib;
        }

        /// <summary>A pet or egg as the pet package messages (1117) carry it.</summary>
        public static CppMsgEudInfo_ST EudInfo(RoleItem item)
        {
            return new CppMsgEudInfo_ST
            {
                idItem = item.Id,
                idItemType = item.Type,
                ucLevel = item.Level,
                dwLife = item.Life,
                dwMaxLife = item.MaxLife,
                usFidelity = item.Fidelity,
                dwStarLev = item.Star,
                dwHatchRemainTime = item.HatchAt > State.Now() ? item.HatchAt - State.Now() : 0,
                szName = Wire.Gb.GetBytes(item.Name),
            };
        }
    }
}
