// Stand-in for the game's servers: the pet package message (1117): the pet storages of the role and its broods, where
// eggs hatch into pets.
using System;
using System.Collections.Generic;
using System.Linq;
using CppMsg;

namespace BoxServer
{
    partial class Role
    {
        /// <summary>The pets in storage, by the storage the app names (GameMonsterRepository.eCheckState).</summary>
        public Dictionary<uint, List<RoleItem>> PetStorages = new Dictionary<uint, List<RoleItem>>();
        /// <summary>The eggs brooding, by brood (MsgEudPackage.type 70 or 120).</summary>
        public Dictionary<uint, List<RoleItem>> Broods = new Dictionary<uint, List<RoleItem>>();
        /// <summary>The brood's open places (CppMsgUserInfo.ucEudBroodPackSize).</summary>
        public uint BroodSize = 2;
    }

    static class Pets
    {
        // MsgEudPackage.actionType and .type.
        const uint QueryList = 0;
        const uint CheckIn = 1;
        const uint CheckOut = 2;
        const uint Storage = 50;
        const uint VipStorage = 110;
        const uint Brood = 70;
        const uint BatchBrood = 120;
        const int StorageSize = 10;

        [Game(1117)]
        static void EudPackage(GameSession s, CppMsgEudPackage msg)
        {
            Role role = s.Passport == null ? null : s.Passport.Role;
            bool storage = msg.ucType == Storage || msg.ucType == VipStorage;
            if (role == null || !storage && msg.ucType != Brood && msg.ucType != BatchBrood
                || msg.ucAction != QueryList && msg.ucAction != CheckIn && msg.ucAction != CheckOut)
            {
                Program.Log("game", "unhandled pet package action {0} type {1}", msg.ucAction, msg.ucType);
                return;
            }
            List<RoleItem> place = Place(role, msg.ucType, msg.id);
            string refused = msg.ucAction == QueryList ? null : storage ? StorageRefusal(role, msg.ucType) : null;
            if (refused != null)
            {
                Program.Log("game", "pet package action {0} of {1} refused: {2}", msg.ucAction, role.Id, refused);
                return;
            }
            if (msg.ucAction == QueryList)
            {
                Reply(s, msg, place.ToArray());
            }
            else if (msg.ucAction == CheckIn)
            {
                Put(s, msg, role, place);
            }
            else
            {
                Take(s, msg, role, place);
            }
        }

        static List<RoleItem> Place(Role role, uint type, uint storage)
        {
            Dictionary<uint, List<RoleItem>> places = type == Storage || type == VipStorage ? role.PetStorages : role.Broods;
            uint key = type == Storage || type == VipStorage ? storage : type;
            if (!places.ContainsKey(key))
            {
                places[key] = new List<RoleItem>();
            }
            return places[key];
        }

        /// <summary>The storages are the VIP's (GameMonsterRepository.SetButtonsInteractive): the VIP storage from level 5.</summary>
        static string StorageRefusal(Role role, uint type)
        {
            return role.VipLevel < (type == VipStorage ? 5u : 1u) ? "VIP level " + role.VipLevel : null;
        }

        /// <summary>The brood's places: the role's open brood places, or the batch brood's by level and VIP (WndBrooderBatch.GetBatchPackSize).</summary>
        static int BroodPlaces(Role role, uint type)
        {
            if (type == Brood)
            {
                return (int)role.BroodSize;
            }
            int size = role.Level >= 50 ? 15 : 0;
            size = role.VipLevel >= 1 && role.VipLevel <= 3 ? 25 : size;
            size = role.Level >= 80 ? 25 : size;
            size = role.Level >= 100 ? 30 : size;
            return role.VipLevel >= 4 ? 40 : size;
        }

        /// <summary>A pet into storage, or an egg into a brood, where it hatches after its brooding time.</summary>
        static void Put(GameSession s, CppMsgEudPackage msg, Role role, List<RoleItem> place)
        {
            bool storage = msg.ucType == Storage || msg.ucType == VipStorage;
            RoleItem item = role.Items.FirstOrDefault(i => i.Id == msg.idItem && i.Position == (storage ? GameItems.Pets : GameItems.Eggs));
            int room = storage ? StorageSize : BroodPlaces(role, msg.ucType);
            if (item == null || place.Count >= room)
            {
                Program.Log("game", "check-in of {0} refused: {1}", msg.idItem, item == null ? "no such " + (storage ? "pet" : "egg") : "full");
                return;
            }
            role.Items.Remove(item);
            item.HatchAt = storage ? 0 : State.Now() + item.HatchSeconds;
            place.Add(item);
            GameItems.Drop(s, item);
            Reply(s, msg, item);
        }

        /// <summary>A pet out of storage, or an egg out of a brood: the pet it hatched, or the egg again before that.</summary>
        static void Take(GameSession s, CppMsgEudPackage msg, Role role, List<RoleItem> place)
        {
            RoleItem item = place.FirstOrDefault(i => i.Id == msg.idItem);
            bool hatched = item != null && (msg.ucType == Storage || msg.ucType == VipStorage || item.HatchAt <= State.Now());
            uint position = hatched ? GameItems.Pets : GameItems.Eggs;
            uint room = hatched ? role.PetPackSize : role.EggPackSize;
            if (item == null || role.At(position).Count >= room)
            {
                Program.Log("game", "check-out of {0} refused: {1}", msg.idItem, item == null ? "not there" : "full");
                return;
            }
            place.Remove(item);
            if (hatched && item.Hatches != 0)
            {
                item.Type = item.Hatches;
                item.Hatches = 0;
            }
            item.HatchAt = 0;
            item.Position = position;
            role.Items.Add(item);
            Reply(s, msg, item);
            GameItems.Push(s, item);
        }

        /// <summary>A pet's feeding counts (MsgItem.ExpBallUseTime, ITEMACT_EXPBALL_USETIMES).</summary>
        [ItemAct(62)]
        static void FeedTimes(GameSession s, CppMsgItem msg)
        {
            RoleItem pet = s.Passport.Role.At(GameItems.Pets).FirstOrDefault(i => i.Id == msg.idTarget);
            if (pet == null)
            {
                Program.Log("game", "feed times of {0}: no such pet", msg.idTarget);
                return;
            }
            s.Send(1009, new CppMsgItem { usAction = 62, idTarget = pet.Id, u4UsedTimes = pet.FeedTimes, u8UpLevNum = pet.GodFeedTimes, u20ExpPrecent = pet.DemonFeedTimes });
        }

        static void Reply(GameSession s, CppMsgEudPackage msg, params RoleItem[] items)
        {
            CppMsgEudPackage reply = new CppMsgEudPackage
            {
                ucAction = msg.ucAction,
                ucType = msg.ucType,
                id = msg.id,
                idItem = msg.idItem,
                usSize = (uint)items.Length,
            };
            reply.setEudInfo.AddRange(items.Select(GameItems.EudInfo));
            s.Send(1117, reply);
        }
    }
}
