// Stand-in for the game's servers: a role's social lists (friends, school mates, partners, contacts, enemies) and its
// syndicate, sent when the role enters the map (1019, 2038, 2059, 1015/190, 1106, 1107, 2056); who is online, told to
// the others as it changes; the syndicate's member list (1015/11 → 1015/11 + 1112) and announcement (1107/20 → 1004).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CppMsg;

namespace BoxServer
{
    /// <summary>A syndicate (seed "syndicates"); its members are the roles whose Syndicate is its id.</summary>
    class Syndicate
    {
        public uint Id;
        public string Name = "";
        public uint Level = 1;
        /// <summary>The title set of its ranks (synmembertitle.bytes "type" section).</summary>
        public uint MemberTitle;
        public string Announce = "";
    }

    partial class Seed
    {
        /// <summary>The game's other players, who have no passport in this stand-in.</summary>
        public List<Role> Roles = new List<Role>();
        public List<Syndicate> Syndicates = new List<Syndicate>();
    }

    /// <summary>A role's relations, by role id, and its place in a syndicate.</summary>
    partial class Role
    {
        public List<uint> Friends = new List<uint>();
        public List<uint> Enemies = new List<uint>();
        public List<uint> Partners = new List<uint>();
        public List<uint> SchoolMates = new List<uint>();
        public List<uint> Contacts = new List<uint>();
        public uint Syndicate;
        /// <summary>The rank in the syndicate: 1000 leads it.</summary>
        public uint SynRank;
        /// <summary>What the role gave the syndicate, by SynProfferAttribActionType (2 battle .. 7 build).</summary>
        public Dictionary<uint, int> Proffer = new Dictionary<uint, int>();
        public uint BattleLev;
    }

    static class Social
    {
        const uint FriendOnline = 12, FriendOffline = 13, FriendGetInfo = 15, EnemyOnline = 16, EnemyOffline = 17, EnemyAdd = 19;
        const uint PartnerQueryData = 6, PartnerOnline = 8, PartnerOffline = 9;
        const uint NameMemberList = 11, NameContactList = 190, NameContactOnline = 191;
        const uint SynIdentity = 6, SynGetAnnounce = 20;
        const int MembersPerPage = 4;

        /// <summary>Each role online, by id, and the server it is on: what the others were last told.</summary>
        static readonly Dictionary<uint, string> s_Online = new Dictionary<uint, string>();
        static readonly Timer s_Watch = new Timer(_ => { lock (State.Lock) Watch(); }, null, 1000, 1000);

        public static IEnumerable<Role> Roles()
        {
            return State.Accounts.Values.SelectMany(a => a.Passports).Concat(State.Seed.GamePassports)
                .Select(p => p.Role).Concat(State.Seed.Roles).Where(r => r != null);
        }

        public static Role Find(uint id)
        {
            return Roles().FirstOrDefault(r => r.Id == id);
        }

        public static Role Find(string name)
        {
            return Roles().FirstOrDefault(r => r.Name == name);
        }

        /// <summary>The connection of the role on that server; null while it is offline there.</summary>
        public static GameSession Session(uint id, string server)
        {
            return GamePort.Sessions.FirstOrDefault(x => x.Passport != null && x.Passport.Role.Id == id && x.ServerName == server);
        }

        /// <summary>Entering the map: the role's lists with who of them is online, and its syndicate.</summary>
        [Action(9541)]
        static void EnterMap(GameSession s, CppMsgMsgAction msg)
        {
            if (s.Passport == null)
            {
                return;
            }
            Role me = s.Passport.Role;
            Watch();
            foreach (Role r in me.Friends.Select(Find).Where(r => r != null))
            {
                s.Send(1019, Friend(r, FriendGetInfo, s.ServerName));
            }
            foreach (Role r in me.Enemies.Select(Find).Where(r => r != null))
            {
                s.Send(1019, Friend(r, EnemyAdd, s.ServerName));
            }
            List<Role> mates = me.SchoolMates.Select(Find).Where(r => r != null).ToList();
            if (mates.Count > 0)
            {
                s.Send(2038, School(2, mates, s.ServerName));
            }
            foreach (Role r in me.Partners.Select(Find).Where(r => r != null))
            {
                s.Send(2059, Partner(r, PartnerQueryData, s.ServerName));
            }
            List<Role> contacts = me.Contacts.Select(Find).Where(r => r != null).ToList();
            if (contacts.Count > 0)
            {
                s.Send(1015, Name(NameContactList, contacts.Select(r => string.Format("{0} {1} {2} 0 {0}", Online(r, s.ServerName) ? 1 : 0, r.Name, r.Id)).ToArray()));
            }
            Syndicate syn = State.Seed.Syndicates.FirstOrDefault(x => x.Id == me.Syndicate);
            if (syn != null)
            {
                SendSyndicate(s, syn, me);
            }
            Program.Log("social", "{0} entered {1}: {2} friends, {3} enemies, {4} school mates, {5} partners, {6} contacts, syndicate {7}",
                me.Name, s.ServerName, me.Friends.Count, me.Enemies.Count, mates.Count, me.Partners.Count, contacts.Count, syn == null ? "none" : syn.Name);
        }

        static void SendSyndicate(GameSession s, Syndicate syn, Role me)
        {
            List<Role> members = Members(syn);
            Role leader = members.FirstOrDefault(r => r.SynRank == 1000);
            CppMsgSyndicateAttributeInfo info = new CppMsgSyndicateAttributeInfo
            {
                idSyndicate = syn.Id,
                nProffer = me.Proffer.Values.Sum(),
                dwSyndicatePopulation = (uint)members.Count,
                usRank = me.SynRank,
                ucSynRank = syn.Level,
                ucLevel = syn.Level,
                ucMemberTitle = syn.MemberTitle,
                szLeader = Wire.Gb.GetBytes(leader == null ? "" : leader.Name),
            };
            s.Send(1106, info);
            CppMsgSyndicate name = new CppMsgSyndicate { usAction = SynIdentity, idTarget = syn.Id };
            name.szBufs.Add(Wire.Gb.GetBytes(syn.Name));
            s.Send(1107, name);
            CppMsgSynProfferAttrib proffer = new CppMsgSynProfferAttrib { idUser = me.Id, dwAttributeNum = (uint)me.Proffer.Count };
            foreach (KeyValuePair<uint, int> p in me.Proffer)
            {
                proffer.setProfferAttribs.Add(new CppMsgST_SYNPROFFERATTRIB { usAttributeType = p.Key, nAttributeData = p.Value });
            }
            s.Send(2056, proffer);
        }

        static List<Role> Members(Syndicate syn)
        {
            return Roles().Where(r => r.Syndicate == syn.Id).ToList();
        }

        /// <summary>
        /// A page of the member list ("page synId 4"): online members first, then by rank, each "synId name rank online 0
        /// level pet battle proffer"; then each one's details (1112).
        /// </summary>
        [Name(NameMemberList)]
        static void MemberList(GameSession s, CppMsgName msg)
        {
            Role me = s.Passport.Role;
            string[] args = msg.szBufs.Count > 0 ? Wire.FromGb(msg.szBufs[0]).Split(' ') : new string[0];
            int page;
            uint synId;
            Syndicate syn = State.Seed.Syndicates.FirstOrDefault(x => x.Id == me.Syndicate);
            if (args.Length < 2 || !int.TryParse(args[0], out page) || !uint.TryParse(args[1], out synId) || syn == null || synId != syn.Id)
            {
                Program.Log("social", "member list refused for {0}: not its syndicate", me.Name);
                return;
            }
            List<Role> rows = Members(syn).OrderByDescending(r => Online(r, s.ServerName)).ThenByDescending(r => r.SynRank).ThenBy(r => r.Id)
                .Skip(page * MembersPerPage).Take(MembersPerPage).ToList();
            s.Send(1015, Name(NameMemberList, rows.Select(r => string.Format("{0} {1} {2} {3} 0 {4} 0 {5} {6}",
                syn.Id, r.Name, r.SynRank, Online(r, s.ServerName) ? 1 : 0, r.Level, r.BattleLev, r.Proffer.Values.Sum())).ToArray()));
            foreach (Role r in rows)
            {
                s.Send(1112, new CppMsgSynMemberInfo
                {
                    szName = Wire.Gb.GetBytes(r.Name),
                    szMate = Wire.Gb.GetBytes(r.Mate),
                    ucLevel = r.Level,
                    ucProfession = r.Profession,
                    dwLookFace = r.LookFace,
                    usRank = r.SynRank,
                    nStatus = Online(r, s.ServerName) ? 1 : 0,
                });
            }
        }

        /// <summary>The announcement of the role's own syndicate, as a syndicate notice (2114).</summary>
        [Game(1107)]
        static void SyndicateAction(GameSession s, CppMsgSyndicate msg)
        {
            Syndicate syn = s.Passport == null ? null : State.Seed.Syndicates.FirstOrDefault(x => x.Id == s.Passport.Role.Syndicate);
            if (msg.usAction != SynGetAnnounce || syn == null || syn.Id != msg.idTarget)
            {
                Program.Log("game", "unhandled syndicate action {0} (target {1})", msg.usAction, msg.idTarget);
                return;
            }
            s.Send(1004, GameLogin.Talk(2114, syn.Announce));
        }

        /// <summary>
        /// Tells each online role the changes of the others it lists since the last look: a role that entered or left a
        /// server (logged in, logged out, dropped).
        /// </summary>
        static void Watch()
        {
            Dictionary<uint, string> now = GamePort.Sessions.Where(x => x.Passport != null && x.Passport.Role != null)
                .GroupBy(x => x.Passport.Role.Id).ToDictionary(g => g.Key, g => g.First().ServerName);
            foreach (uint id in now.Keys.Union(s_Online.Keys).ToList())
            {
                string before, after;
                s_Online.TryGetValue(id, out before);
                now.TryGetValue(id, out after);
                if (before == after)
                {
                    continue;
                }
                Role r = Find(id);
                if (before != null)
                {
                    Tell(r, before, false);
                }
                if (after != null)
                {
                    Tell(r, after, true);
                }
                Program.Log("social", "{0} is {1}", r.Name, after == null ? "offline" : "online on " + after);
            }
            s_Online.Clear();
            foreach (KeyValuePair<uint, string> p in now)
            {
                s_Online.Add(p.Key, p.Value);
            }
        }

        static void Tell(Role r, string server, bool online)
        {
            foreach (GameSession x in GamePort.Sessions.Where(x => x.Passport != null && x.ServerName == server && x.Passport.Role.Id != r.Id))
            {
                Role other = x.Passport.Role;
                if (other.Friends.Contains(r.Id))
                {
                    x.Send(1019, Friend(r, online ? FriendOnline : FriendOffline, server));
                }
                if (other.Enemies.Contains(r.Id))
                {
                    x.Send(1019, Friend(r, online ? EnemyOnline : EnemyOffline, server));
                }
                if (other.SchoolMates.Contains(r.Id))
                {
                    x.Send(2038, School(3, new List<Role> { r }, server));
                }
                if (other.Partners.Contains(r.Id))
                {
                    x.Send(2059, Partner(r, online ? PartnerOnline : PartnerOffline, server));
                }
                if (other.Contacts.Contains(r.Id))
                {
                    x.Send(1015, Name(NameContactOnline, string.Format("{0} {1} 1", r.Id, online ? 1 : 0)));
                }
            }
        }

        static bool Online(Role r, string server)
        {
            return Session(r.Id, server) != null;
        }

        /// <summary>Every player online here is on a phone (the box app): "phone" (ucBox, bBox) is set while online.</summary>
        static CppMsgFriend Friend(Role r, uint action, string server)
        {
            bool online = Online(r, server);
            return new CppMsgFriend
            {
                ucAction = action,
                idFriend = r.Id,
                dwLookFace = r.LookFace,
                ucOnlineFlag = online ? 1u : 0u,
                ucLevel = r.Level,
                ucBox = online ? 1u : 0u,
                szName = Wire.Gb.GetBytes(r.Name),
                szFriendRemark = new byte[0],
            };
        }

        static CppMsgSchoolMember School(uint action, List<Role> roles, string server)
        {
            CppMsgSchoolMember msg = new CppMsgSchoolMember { ucAction = action, ucAmount = (uint)roles.Count };
            foreach (Role r in roles)
            {
                bool online = Online(r, server);
                msg.setMembers.Add(new CppMsgST_MEMBERINFO
                {
                    idMember = r.Id,
                    szName = Wire.Gb.GetBytes(r.Name),
                    szMate = Wire.Gb.GetBytes(r.Mate),
                    ucLevel = r.Level,
                    ucProfession = r.Profession,
                    ucStatus = online ? 1u : 0u,
                    dwLookFace = r.LookFace,
                    bBox = online ? 1u : 0u,
                });
            }
            return msg;
        }

        static CppMsgPartner Partner(Role r, uint action, string server)
        {
            bool online = Online(r, server);
            return new CppMsgPartner
            {
                usAction = action,
                idTarget = r.Id,
                infoPartner = new CppMsgPartnerInfo_t
                {
                    idUser = r.Id,
                    id = r.Id,
                    szName = Wire.Gb.GetBytes(r.Name),
                    dwLookFace = r.LookFace,
                    bOnline = online ? 1 : 0,
                    bBox = online ? 1u : 0u,
                },
            };
        }

        public static CppMsgName Name(uint type, params string[] bufs)
        {
            CppMsgName msg = new CppMsgName { usType = type };
            foreach (string b in bufs)
            {
                msg.szBufs.Add(Wire.Gb.GetBytes(b));
            }
            return msg;
        }
    }
}
