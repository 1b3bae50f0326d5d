// Stand-in for the game's servers: chat (1004 MsgTalk) and pigeons. Private words go to the receiver on the same
// server; to an offline receiver the sender is told so (1015/25) and sends them again as a leave word (2110), kept
// until the receiver enters the map. Friend and syndicate words go to those online. A pigeon (1015/28) costs e-money,
// waits in the server's queue (1010/9698 → 1128, a page of 10) and is posted, one at a time, to everyone on the
// server (2017); the newest posted one is shown to whoever enters the map.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CppMsg;

namespace BoxServer
{
    /// <summary>Words left for an offline role (2110).</summary>
    class LeaveWord
    {
        public Role From;
        public string Text;
        public DateTime Time;
        public bool Delivered;
    }

    /// <summary>A pigeon: its sender and words, what it cost, and its number.</summary>
    class Pigeon
    {
        public uint Id;
        public uint SenderId;
        public string Text = "";
        public uint Cost;
        /// <summary>Where it is posted (seed: the pigeons posted before the start).</summary>
        public string Server = "";
    }

    /// <summary>The pigeon rules (seed "pigeons").</summary>
    class PigeonRule
    {
        public uint Cost = 5;
        public uint MinLevel = 50;
        /// <summary>The longest text, in GB2312 bytes.</summary>
        public int MaxBytes = 80;
        /// <summary>How long a posted pigeon stays before the next one in the queue is posted.</summary>
        public int IntervalSeconds = 30;
        public List<Pigeon> Posted = new List<Pigeon>();
    }

    partial class Seed
    {
        public PigeonRule Pigeons = new PigeonRule();
    }

    partial class Role
    {
        public readonly List<LeaveWord> LeaveWords = new List<LeaveWord>();
    }

    static class Chat
    {
        const uint TxtPrivate = 2001, TxtSyndicate = 2004, TxtSystem = 2005, TxtFriend = 2009, TxtWord = 2017, TxtLeaveWord = 2110, TxtImmediate = 2024;
        const uint NameUserOffline = 25, NamePublish = 28, NameDeleteLeaveWord = 192;
        const uint EmoneyAttr = 46;

        /// <summary>Each server's waiting pigeons and the time the last one was posted.</summary>
        static readonly Dictionary<string, List<Pigeon>> s_Waiting = new Dictionary<string, List<Pigeon>>();
        static readonly Dictionary<string, DateTime> s_LastPost = new Dictionary<string, DateTime>();
        static uint s_NextPigeon = (uint)State.Seed.Pigeons.Posted.Count + 1;
        static readonly Timer s_Post = new Timer(_ => { lock (State.Lock) PostDue(); }, null, 1000, 1000);

        [Game(1004)]
        static void Talk(GameSession s, CppMsgTalk msg)
        {
            if (s.Passport == null)
            {
                Program.Log("chat", "talk on {0} refused: not logged in", msg.unTxtAttribute);
                return;
            }
            Role me = s.Passport.Role;
            string to = msg.szBufs.Count > 1 ? Wire.FromGb(msg.szBufs[1]) : "";
            string text = msg.szBufs.Count > 3 ? Wire.FromGb(msg.szBufs[3]) : "";
            Role target = Social.Find(to);
            switch (msg.unTxtAttribute)
            {
                case TxtPrivate:
                    GameSession there = target == null ? null : Social.Session(target.Id, s.ServerName);
                    if (target == null)
                    {
                        s.Send(1004, GameLogin.Talk(TxtSystem, string.Format("玩家[{0}]不存在", to)));
                    }
                    else if (there == null)
                    {
                        s.Send(1015, Social.Name(NameUserOffline, to));
                    }
                    else
                    {
                        there.Send(1004, Words(TxtPrivate, me, to, "", text));
                    }
                    Program.Log("chat", "{0} -> {1}: {2}{3}", me.Name, to, text, target == null ? " (no such role)" : there == null ? " (offline)" : "");
                    break;
                case TxtLeaveWord:
                    if (target == null)
                    {
                        break;
                    }
                    LeaveWord word = new LeaveWord { From = me, Text = text, Time = DateTime.Now };
                    target.LeaveWords.Add(word);
                    Program.Log("chat", "{0} left {1} a word: {2}", me.Name, to, text);
                    GameSession online = GamePort.Sessions.FirstOrDefault(x => x.Passport != null && x.Passport.Role == target);
                    if (online != null)
                    {
                        Deliver(online);
                    }
                    break;
                case TxtFriend:
                case TxtSyndicate:
                    IEnumerable<GameSession> hearers = GamePort.Sessions.Where(x => x != s && x.Passport != null && x.ServerName == s.ServerName
                        && (msg.unTxtAttribute == TxtFriend ? me.Friends.Contains(x.Passport.Role.Id) : me.Syndicate != 0 && x.Passport.Role.Syndicate == me.Syndicate));
                    foreach (GameSession x in hearers)
                    {
                        x.Send(1004, Words(msg.unTxtAttribute, me, to, "", text));
                    }
                    Program.Log("chat", "{0} on {1}: {2}", me.Name, msg.unTxtAttribute, text);
                    break;
                default:
                    Program.Log("chat", "unhandled channel {0} from {1}", msg.unTxtAttribute, me.Name);
                    break;
            }
        }

        static CppMsgTalk Words(uint channel, Role from, string to, string time, string text)
        {
            CppMsgTalk talk = new CppMsgTalk { unTxtAttribute = channel, dwTime = State.Now(), dwLookFace = from.LookFace };
            foreach (string part in new[] { from.Name, to, time, text })
            {
                talk.szBufs.Add(Wire.Gb.GetBytes(part));
            }
            return talk;
        }

        /// <summary>Sends the next leave word not yet given; the app asks for the next one (1010/9561) on each.</summary>
        static void Deliver(GameSession s)
        {
            LeaveWord word = s.Passport.Role.LeaveWords.FirstOrDefault(w => !w.Delivered);
            if (word != null)
            {
                word.Delivered = true;
                s.Send(1004, Words(TxtLeaveWord, word.From, s.Passport.Role.Name, word.Time.ToString("yyyyMMddHHmmss"), word.Text));
            }
        }

        [Action(9561)]
        static void QueryLeaveWord(GameSession s, CppMsgMsgAction msg)
        {
            if (s.Passport != null)
            {
                Deliver(s);
            }
        }

        /// <summary>The conversation with a role was read: its leave words given so far are dropped.</summary>
        [Name(NameDeleteLeaveWord)]
        static void DeleteLeaveWord(GameSession s, CppMsgName msg)
        {
            string from = msg.szBufs.Count > 0 ? Wire.FromGb(msg.szBufs[0]) : "";
            int n = s.Passport.Role.LeaveWords.RemoveAll(w => w.Delivered && w.From.Name == from);
            if (n > 0)
            {
                Program.Log("chat", "{0} read {1} leave words of {2}", s.Passport.Role.Name, n, from);
            }
        }

        /// <summary>Entering the map: the pigeon posted last on the server, and the first leave word.</summary>
        [Action(9541)]
        static void EnterMap(GameSession s, CppMsgMsgAction msg)
        {
            if (s.Passport == null)
            {
                return;
            }
            Pigeon last = State.Seed.Pigeons.Posted.LastOrDefault(p => p.Server == s.ServerName);
            if (last != null)
            {
                s.Send(1004, Posted(last));
            }
            Deliver(s);
        }

        /// <summary>
        /// "&lt;[id]&gt; words": a pigeon the role pays for. It needs the level and the e-money the rules ask for; its
        /// price is taken at once and it waits for its turn.
        /// </summary>
        [Name(NamePublish)]
        static void Publish(GameSession s, CppMsgName msg)
        {
            Role me = s.Passport.Role;
            PigeonRule rule = State.Seed.Pigeons;
            string words = msg.szBufs.Count > 0 ? Wire.FromGb(msg.szBufs[0]) : "";
            int at = words.IndexOf("]>", StringComparison.Ordinal);
            string text = at < 0 ? "" : words.Substring(at + 2).Trim();
            string error = text == "" ? "飞鸽传书内容为空"
                : Wire.Gb.GetByteCount(text) > rule.MaxBytes ? "飞鸽传书内容过长"
                : me.Level < rule.MinLevel ? string.Format("等级达到{0}级才能发送飞鸽传书", rule.MinLevel)
                : me.Emoney < rule.Cost ? "元宝不足，无法发送飞鸽传书"
                : null;
            if (error != null)
            {
                s.Send(1004, GameLogin.Talk(TxtImmediate, error));
                Program.Log("chat", "pigeon of {0} refused: {1}", me.Name, error);
                return;
            }
            me.Emoney -= rule.Cost;
            s.Send(1017, GameLogin.Attrib(me, (EmoneyAttr, me.Emoney)));
            List<Pigeon> waiting;
            if (!s_Waiting.TryGetValue(s.ServerName, out waiting))
            {
                s_Waiting[s.ServerName] = waiting = new List<Pigeon>();
            }
            waiting.Add(new Pigeon { Id = s_NextPigeon++, SenderId = me.Id, Text = text, Cost = rule.Cost, Server = s.ServerName });
            Program.Log("chat", "pigeon of {0} queued on {1} ({2} waiting; e-money {3})", me.Name, s.ServerName, waiting.Count, me.Emoney);
            PostDue();
        }

        /// <summary>Page idTarget (from 1) of the server's waiting pigeons, 10 to a page.</summary>
        [Action(9698)]
        static void QueryWaiting(GameSession s, CppMsgMsgAction msg)
        {
            List<Pigeon> waiting;
            s_Waiting.TryGetValue(s.ServerName ?? "", out waiting);
            int page = (int)Math.Max(1, msg.idTarget);
            List<Pigeon> rows = (waiting ?? new List<Pigeon>()).Skip((page - 1) * 10).Take(10).ToList();
            CppMsgMessageList list = new CppMsgMessageList { usIndex = 0, usAmount = rows.Count, nPageNo = page };
            for (int i = 0; i < rows.Count; i++)
            {
                Role from = Social.Find(rows[i].SenderId);
                list.tMessages.Add(new CppMsgMessageList_Message_t
                {
                    nIndex = (page - 1) * 10 + i,
                    idMessage = rows[i].Id,
                    idUser = rows[i].SenderId,
                    szName = Wire.Gb.GetBytes(from == null ? "" : from.Name),
                    nAddition = (int)rows[i].Cost,
                    szWords = Wire.Gb.GetBytes(string.Format("<[{0}]> {1}", rows[i].SenderId, rows[i].Text)),
                });
            }
            s.Send(1128, list);
        }

        /// <summary>Posts the first waiting pigeon of each server whose last one has been up long enough.</summary>
        static void PostDue()
        {
            foreach (KeyValuePair<string, List<Pigeon>> board in s_Waiting)
            {
                DateTime last;
                s_LastPost.TryGetValue(board.Key, out last);
                if (board.Value.Count == 0 || DateTime.Now < last.AddSeconds(State.Seed.Pigeons.IntervalSeconds))
                {
                    continue;
                }
                Pigeon p = board.Value[0];
                board.Value.RemoveAt(0);
                State.Seed.Pigeons.Posted.Add(p);
                s_LastPost[board.Key] = DateTime.Now;
                foreach (GameSession x in GamePort.Sessions.Where(x => x.Passport != null && x.ServerName == board.Key))
                {
                    x.Send(1004, Posted(p));
                }
                Program.Log("chat", "pigeon {0} posted on {1}: {2}", p.Id, board.Key, p.Text);
            }
        }

        static CppMsgTalk Posted(Pigeon p)
        {
            Role from = Social.Find(p.SenderId);
            return Words(TxtWord, from ?? new Role(), "ALLUSERS", "", string.Format("<[{0}]> {1}", p.SenderId, p.Text));
        }
    }
}
