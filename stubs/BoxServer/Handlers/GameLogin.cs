// Stand-in for the game's servers: the game login — the ticket the box server issues (5000 → 114), the game port's connect (1052 → 1004, 1006, 1017, 2053).
using System;
using System.Collections.Generic;
using System.Linq;
using CppMsg;

namespace BoxServer
{
    /// <summary>A game server the app can pick (seed "servers").</summary>
    partial class SeedServer
    {
        public string Name;
        public string ShowName;
    }

    /// <summary>The game's rules (seed "game"): the client version it takes, and its failure texts.</summary>
    class GameRule
    {
        public string Version = "";
        /// <summary>The text for a version mismatch; the app's CommonConfig GameVersionErrTip holds the same.</summary>
        public string VersionErrTip = "";
        public string LoginFailTip = "";
    }

    partial class Seed
    {
        public List<SeedServer> Servers = new List<SeedServer>();
        public GameRule Game = new GameRule();
    }

    /// <summary>A passport's role in the game.</summary>
    partial class Role
    {
        public uint Id;
        public string Name = "";
        public string Mate = "";
        public uint Level = 1;
        public uint Profession;
        public uint LookFace;
        public uint Money;
        public uint Emoney;
        public uint Life = 100;
        public uint MaxLife = 100;
        public uint Mana;
        public uint MaxMana;
        /// <summary>The id of the family (Role.Family names it); 0 for none.</summary>
        public uint FamilyId;
    }

    partial class Passport
    {
        /// <summary>The passport's account id in the game.</summary>
        public uint AccountId;
        /// <summary>The second password the game login asks for; "" for none.</summary>
        public string SecToken = "";
        public Role Role;
    }

    /// <summary>A game login the box server granted, waiting for the game port's connect.</summary>
    class GameTicket
    {
        public Account Account;
        public Passport Passport;
        public string ServerName;
    }

    static partial class State
    {
        /// <summary>The granted game logins, by their dwData.</summary>
        public static readonly Dictionary<uint, GameTicket> GameTickets = new Dictionary<uint, GameTicket>();
    }

    static class GameLogin
    {
        // MsgUserAttrib.eUSERATTRIB; MsgFamilyAttrInfo actionSetFamilyInfo.
        const uint MaxManaAttr = 3;
        const uint SetFamilyInfo = 1;

        /// <summary>
        /// Game_GameLoginScene "LoginGame" [server(, secToken)] → 114 ["success", ip, port, port2,
        /// dwData, accountId, dwDataForClient], ["needsectoken"], ["pconline", passport, server] while
        /// its role is in the game, or a code: 10063 wrong second password, 12 no passport, 14 no box
        /// login, 17 no such server, 20 game lock on.
        /// </summary>
        [Gui(5000, "LoginGame")]
        static void LoginGameReq(AppSession s, CppMsgGuiEvent e)
        {
            string server = e.infos.Count > 1 ? e.infos[1] : "";
            string secToken = e.infos.Count > 2 ? e.infos[2] : null;
            Passport p = s.Account == null ? null : s.Account.CurrentPassport();
            string error = s.Account == null ? "14"
                : p == null ? "12"
                : !State.Seed.Servers.Any(x => x.Name == server) ? "17"
                : p.GameLock ? "20"
                : null;
            if (error == null && p.SecToken != "")
            {
                error = secToken == null ? "needsectoken" : secToken != p.SecToken ? "10063" : null;
            }
            if (error != null)
            {
                s.Cpp(114, AppSession.Str(error));
                return;
            }
            GameSession online = GamePort.Sessions.FirstOrDefault(g => g.Passport == p);
            if (online != null)
            {
                s.Cpp(114, AppSession.Str("pconline", p.Name, State.Seed.Servers.First(x => x.Name == online.ServerName).ShowName));
                return;
            }
            uint dwData = (uint)Random.Shared.Next(1, int.MaxValue);
            State.GameTickets[dwData] = new GameTicket { Account = s.Account, Passport = p, ServerName = server };
            s.Cpp(114, AppSession.Str("success", Program.Host, Program.GamePortNo.ToString(), "0",
                dwData.ToString(), p.AccountId.ToString(), ((uint)Random.Shared.Next()).ToString()));
        }

        /// <summary>
        /// The connect with a granted ticket and the game's version → 1004 "ANSWER_OK", then 1006
        /// the role (a login record of the passport), then 1017 its max mana, which 1006 does not carry, and 2053 its
        /// family, if it has one. A passport
        /// without a role gets "NEW_ROLE"; otherwise 1004 with the failure text.
        /// </summary>
        [Game(1052)]
        static void Connect(GameSession s, CppMsgConnect msg)
        {
            GameTicket t;
            if (!State.GameTickets.TryGetValue(msg.dwData, out t) || t.Passport.AccountId != msg.idAccount)
            {
                s.Send(1004, Talk(2101, State.Seed.Game.LoginFailTip));
                return;
            }
            State.GameTickets.Remove(msg.dwData);
            if (t.Passport.Role == null)
            {
                s.Send(1004, Talk(2101, "NEW_ROLE"));
                return;
            }
            if (Wire.FromGb(msg.szInfo) != State.Seed.Game.Version)
            {
                s.Send(1004, Talk(2101, State.Seed.Game.VersionErrTip));
                return;
            }
            s.Account = t.Account;
            s.Passport = t.Passport;
            s.ServerName = t.ServerName;
            s.Send(1004, Talk(2101, "ANSWER_OK"));
            s.Send(1006, UserInfo(t.Passport.Role));
            s.Send(1017, Attrib(t.Passport.Role, (MaxManaAttr, t.Passport.Role.MaxMana)));
            if (t.Passport.Role.Family != "")
            {
                CppMsgFamilyAttrInfo family = new CppMsgFamilyAttrInfo { usAction = SetFamilyInfo, idFamily = t.Passport.Role.FamilyId };
                family.szName.Add(Wire.Gb.GetBytes(t.Passport.Role.Family));
                s.Send(2053, family);
            }
            LoginRecords.Add(t.Passport, LoginRecords.GameChannel, s.RemoteIp, State.Seed.Servers.First(x => x.Name == t.ServerName).ShowName, LoginRecords.Mobile, t.Account.DeviceModel);
        }

        /// <summary>A system message on a channel (unTxtAttribute): sender, receiver, time, text.</summary>
        public static CppMsgTalk Talk(uint channel, string text)
        {
            CppMsgTalk talk = new CppMsgTalk { unTxtAttribute = channel, dwTime = State.Now() };
            foreach (string part in new[] { "SYSTEM", "ALLUSERS", "", text })
            {
                talk.szBufs.Add(Wire.Gb.GetBytes(part));
            }
            return talk;
        }

        /// <summary>Attributes of the role (MsgUserAttrib.eUSERATTRIB type, value), as 1017 tells the app of them.</summary>
        public static CppMsgUserAttrib Attrib(Role role, params (uint Type, uint Value)[] attribs)
        {
            CppMsgUserAttrib msg = new CppMsgUserAttrib { idUser = role.Id, dwAttributeNum = (uint)attribs.Length };
            foreach ((uint Type, uint Value) a in attribs)
            {
                msg.aUserAttrib.Add(new CppMsgST_UserAttribStruct { dwType = a.Type, dwData = a.Value });
            }
            return msg;
        }

        public static CppMsgUserInfo UserInfo(Role r)
        {
            CppMsgUserInfo info = new CppMsgUserInfo
            {
                id = r.Id,
                dwLookFace = r.LookFace,
                ucLevel = r.Level,
                ucProfession = r.Profession,
                dwMoney = r.Money,
                dwEmoney = r.Emoney,
                usLife = r.Life,
                usMaxLife = r.MaxLife,
                usMana = r.Mana,
                ucGodLevel = r.GodLevel,
                dwVipLevel = r.VipLevel,
                ucOpenUserPackageSize = r.BagSize,
                ucEudemonPackSize = r.PetPackSize,
                ucEudBroodPackSize = r.BroodSize,
            };
            info.szBufss.Add(Wire.Gb.GetBytes(r.Name));
            info.szBufss.Add(Wire.Gb.GetBytes(r.Mate));
            return info;
        }
    }
}
