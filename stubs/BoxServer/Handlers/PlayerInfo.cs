// Stand-in for the game's servers: a player's details for the player window: another player looked up by name
// (1015/30), its card while online (1010/9837 → 1014, or 1010/9837 unDir 1 when offline), its equipment (1010/9576)
// and pets (1010/9743, its blood soul 1010/9889) from its items (1008, 2037), an item or pet that a pigeon links
// (1041/2 → 1008, 1041/1 → 1117), and the role's own best battle level (1032/280) and talent bonuses (2036/289).
using System.Collections.Generic;
using System.Linq;
using CppMsg;

namespace BoxServer
{
    partial class Role
    {
        public uint GodLevel;
        public string Family = "";
        /// <summary>Talent bonuses by attribute (6 attack, 11 magic attack, 16 defence, 21 magic defence).</summary>
        public Dictionary<uint, int> Talents = new Dictionary<uint, int>();
    }

    static class PlayerInfo
    {
        const uint NameTalkerInfo = 30;
        const uint ActionPlayerInfo = 9837;
        const uint ActionEquipment = 9576, ActionPets = 9743, ActionBloodSoul = 9889;
        // MsgItemInfo.eItemInfoAction; the positions of a role's bag, eggs, pets and blood soul.
        const uint ItemInfoOtherEquipment = 4, ItemInfoOtherPet = 7;
        const uint Bag = 50, Eggs = 52, Pets = 53, BloodSoul = 60;
        // MsgQueryInfo.eAction; the answers' MsgItemInfo ITEMINFO_PIGEON and MsgEudPackage MSGPACHAGE_PIGEON_MONSTER_INFO.
        const uint QueryPetByName = 1, QueryItemByName = 2;
        const uint ItemInfoPigeon = 13, EudPackagePigeon = 13;
        const uint Action2BestBattle = 280;
        const uint DataArrayTalents = 289;

        /// <summary>
        /// [name] → [name, "id 0 battle 0 0 @syndicate @family mate 0 0 0 0 0"]: a "@" leads the syndicate and family
        /// names; "0" stands for none.
        /// </summary>
        [Name(NameTalkerInfo)]
        static void TalkerInfo(GameSession s, CppMsgName msg)
        {
            string name = msg.szBufs.Count > 0 ? Wire.FromGb(msg.szBufs[0]) : "";
            Role r = Social.Find(name);
            if (r == null)
            {
                s.Send(1004, GameLogin.Talk(2024, string.Format("玩家[{0}]不存在", name)));
                Program.Log("game", "{0} looked up {1}: no such role", s.Passport.Role.Name, name);
                return;
            }
            Syndicate syn = State.Seed.Syndicates.FirstOrDefault(x => x.Id == r.Syndicate);
            s.Send(1015, Social.Name(NameTalkerInfo, r.Name, string.Format("{0} 0 {1} 0 0 {2} {3} {4} 0 0 0 0 0",
                r.Id, r.BattleLev, syn == null ? "0" : "@" + syn.Name, r.Family == "" ? "0" : "@" + r.Family, r.Mate)));
        }

        /// <summary>The card of a role online on this server; unDir 1 says it is offline.</summary>
        [Action(ActionPlayerInfo)]
        static void Card(GameSession s, CppMsgMsgAction msg)
        {
            Role r = Social.Find(msg.idTarget);
            if (s.Passport == null || r == null)
            {
                Program.Log("game", "player info of {0} refused", msg.idTarget);
                return;
            }
            if (Social.Session(r.Id, s.ServerName) == null)
            {
                s.Send(1010, new CppMsgMsgAction { usAction = ActionPlayerInfo, idUser = s.Passport.Role.Id, idTarget = r.Id, unDir = 1 });
                return;
            }
            CppMsgPlayer card = new CppMsgPlayer
            {
                ucType = 1,
                id = r.Id,
                dwLookFace = r.LookFace,
                ucUserLevel = r.Level,
                ucUserProfession = r.Profession,
                ucGodLev = r.GodLevel,
                usBattleLev = r.BattleLev,
                idSyn = r.Syndicate,
                usSynRank = r.SynRank,
                ucMemberTitle = State.Seed.Syndicates.Where(x => x.Id == r.Syndicate).Select(x => x.MemberTitle).FirstOrDefault(),
            };
            card.szBuf.Add(Wire.Gb.GetBytes(r.Name));
            s.Send(1014, card);
        }

        /// <summary>The equipped items of the role in dwData (every item not in its bag, eggs, pets or blood soul).</summary>
        [Action(ActionEquipment)]
        static void Equipment(GameSession s, CppMsgMsgAction msg)
        {
            Send(s, msg.dwData, ItemInfoOtherEquipment, i => i.Position != Bag && i.Position != Eggs && i.Position != Pets && i.Position != BloodSoul);
        }

        /// <summary>The pets of the role in dwData, each with its figures as another player's (2037, query 2).</summary>
        [Action(ActionPets)]
        static void OtherPets(GameSession s, CppMsgMsgAction msg)
        {
            foreach (RoleItem pet in Send(s, msg.dwData, ItemInfoOtherPet, i => i.Position == Pets))
            {
                s.Send(2037, GameItems.Figures(pet, 2));
            }
        }

        [Action(ActionBloodSoul)]
        static void OtherBloodSoul(GameSession s, CppMsgMsgAction msg)
        {
            Send(s, msg.idTarget, ItemInfoOtherPet, i => i.Position == BloodSoul);
        }

        static List<RoleItem> Send(GameSession s, uint roleId, uint action, System.Func<RoleItem, bool> which)
        {
            Role r = Social.Find(roleId);
            List<RoleItem> items = r == null ? new List<RoleItem>() : r.Items.Where(which).ToList();
            foreach (RoleItem i in items)
            {
                CppMsgItemInfo info = new CppMsgItemInfo { ucAction = action, id = i.Id, dwType = i.Type, idOwner = r.Id, ucPosition = i.Position, usAmount = i.Amount };
                info.szBufs.Add(Wire.Gb.GetBytes(i.Name));
                s.Send(1008, info);
            }
            Program.Log("game", "{0} looked at {1} items of {2}", s.Passport == null ? "?" : s.Passport.Role.Name, items.Count, r == null ? roleId.ToString() : r.Name);
            return items;
        }

        /// <summary>The item in dwData of the role a pigeon's link names, as the pigeon's item (1008).</summary>
        [Query(QueryItemByName)]
        static void PigeonItem(GameSession s, CppMsgQueryInfo msg)
        {
            Role r = LinkOwner(msg);
            Send(s, r == null ? 0 : r.Id, ItemInfoPigeon, i => i.Id == msg.dwData);
        }

        /// <summary>The pet in dwData of the role a pigeon's link names, as the pet package carries it (1117).</summary>
        [Query(QueryPetByName)]
        static void PigeonPet(GameSession s, CppMsgQueryInfo msg)
        {
            Role r = LinkOwner(msg);
            RoleItem pet = r == null ? null : r.At(Pets).FirstOrDefault(i => i.Id == msg.dwData);
            if (pet == null)
            {
                Program.Log("game", "pigeon pet {0}: no such pet of {1}", msg.dwData, r == null ? "the link's owner" : r.Name);
                return;
            }
            CppMsgEudPackage reply = new CppMsgEudPackage { ucAction = EudPackagePigeon, idOwnerPlayer = r.Id, usSize = 1 };
            reply.setEudInfo.Add(GameItems.EudInfo(pet));
            s.Send(1117, reply);
        }

        /// <summary>szBuf is [owner, name], or [name] alone when the link names no owner.</summary>
        static Role LinkOwner(CppMsgQueryInfo msg)
        {
            return msg.szBuf.Count > 1 ? Social.Find(Wire.FromGb(msg.szBuf[0])) : null;
        }

        [Action2(Action2BestBattle)]
        static void BestBattle(GameSession s, CppMsgAction2 msg)
        {
            s.Send(1032, new CppMsgAction2 { usAction = Action2BestBattle, idUser = s.Passport.Role.Id, dwData = s.Passport.Role.BattleLev });
        }

        /// <summary>The talent bonuses as pairs (attribute, bonus).</summary>
        [Game(2036)]
        static void DataArray(GameSession s, CppMsgDataArray msg)
        {
            if (s.Passport == null || msg.ucAction != DataArrayTalents)
            {
                Program.Log("game", "unhandled data array {0}", msg.ucAction);
                return;
            }
            CppMsgDataArray reply = new CppMsgDataArray { ucAction = DataArrayTalents };
            foreach (KeyValuePair<uint, int> t in s.Passport.Role.Talents)
            {
                reply.dwLong.Add(t.Key);
                reply.dwLong.Add((ulong)(uint)t.Value);
            }
            reply.ucAmout = (uint)reply.dwLong.Count;
            s.Send(2036, reply);
        }
    }
}
