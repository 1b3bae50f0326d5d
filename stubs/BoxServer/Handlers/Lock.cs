// Stand-in for the game's servers: a passport's game lock (100 → 101, 102 → 103, 104 → 105) and login lock (40 → 41, 42 → 43).
using NetMsg;

namespace BoxServer
{
    /// <summary>The lock rules (seed "locks"): how long a game lock lasts, and how often a lock may be lifted.</summary>
    class LockRule
    {
        public int GameLockSeconds = 259200;
        /// <summary>The same seconds as the app's CommonConfig GameLockOperInterval.</summary>
        public int UnlockIntervalSeconds = 60;
        /// <summary>The same seconds as the app's CommonConfig LogonLockInterval.</summary>
        public int LogonLockIntervalSeconds = 60;
    }

    partial class Seed
    {
        public LockRule Locks = new LockRule();
    }

    partial class Passport
    {
        /// <summary>The protection code set in the game; "" for none. A game lock then needs it to be lifted.</summary>
        public string SafeCode = "";
        public bool LogonLock;
        /// <summary>When the game lock ends (unix seconds); 0 until the lock is first looked at.</summary>
        public uint LockUntil;
        public uint LastUnlock;
        public uint LastLogonUnlock;

        /// <summary>Ends a game lock whose time ran out (a safety notice to its account); gives the seconds left.</summary>
        public int LockRemain()
        {
            if (GameLock && LockUntil == 0)
            {
                LockUntil = BoxServer.State.Now() + (uint)BoxServer.State.Seed.Locks.GameLockSeconds;
            }
            if (GameLock && LockUntil <= BoxServer.State.Now())
            {
                GameLock = false;
                Notices.Secure(this, Notices.AutoUnlockGame, "", Notices.PushAutoUnlockGame, string.Format("您的通行证{0}游戏锁已自动解除", Name));
            }
            return GameLock ? (int)(LockUntil - BoxServer.State.Now()) : 0;
        }
    }

    static class Locks
    {
        static bool LoggedIn(AppSession s, string what)
        {
            if (s.Account == null)
            {
                Program.Log("app", "{0} without a login: not answered", what);
            }
            return s.Account != null;
        }

        [Net(100)]
        static void QueryLockStatus(AppSession s, MsgQueryLockStatusC2S msg)
        {
            if (!LoggedIn(s, "lock query"))
            {
                return;
            }
            Passport p = s.Account.FindPassport(msg.passportName);
            MsgQueryLockStatusS2C reply = new MsgQueryLockStatusS2C { passportName = msg.passportName, status = MsgQueryLockStatusS2C.LockStatus.PassportNoExist };
            if (p != null)
            {
                reply.RemainTime = p.LockRemain();
                reply.status = !p.GameLock ? MsgQueryLockStatusS2C.LockStatus.Unlock
                    : p.SafeCode == "" ? MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode : MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode;
                reply.logonLock = p.LogonLock ? 1 : 0;
            }
            s.Net(101, reply);
        }

        [Net(102)]
        static void LockGame(AppSession s, MsgLockGameC2S msg)
        {
            if (!LoggedIn(s, "lock"))
            {
                return;
            }
            Passport p = s.Account.FindPassport(msg.passportName);
            MsgLockGameS2C reply = new MsgLockGameS2C { passportName = msg.passportName, timeStamp = State.Now() };
            if (p == null || p.State != 0)
            {
                reply.rtCode = MsgLockGameS2C.ReturnCode.NoExist;
            }
            else if (p.LockRemain() > 0)
            {
                reply.rtCode = MsgLockGameS2C.ReturnCode.LockedAlready;
            }
            else
            {
                p.GameLock = true;
                p.LockUntil = State.Now() + (uint)State.Seed.Locks.GameLockSeconds;
                reply.rtCode = MsgLockGameS2C.ReturnCode.LockOk;
                reply.RemainTime = p.LockRemain();
                reply.HasSafeCode = p.SafeCode != "";
            }
            s.Net(103, reply);
        }

        /// <summary>Lifting a game lock takes the protection code, if one is set, and a valid auth token (5 CLOSE_GAME_LOCK).</summary>
        [Net(104)]
        static void UnlockGame(AppSession s, MsgUnlockGameC2S msg)
        {
            if (!LoggedIn(s, "unlock"))
            {
                return;
            }
            Passport p = s.Account.FindPassport(msg.passportName);
            MsgUnlockGameS2C reply = new MsgUnlockGameS2C { passportName = msg.passportName, timeStamp = State.Now() };
            if (p == null || p.State != 0)
            {
                reply.rtCode = MsgUnlockGameS2C.ReturnCode.NoExist;
            }
            else if (p.LockRemain() <= 0)
            {
                reply.rtCode = MsgUnlockGameS2C.ReturnCode.NoLocked;
            }
            else if (p.SafeCode != msg.safeCode)
            {
                reply.rtCode = MsgUnlockGameS2C.ReturnCode.SafeCodeError;
            }
            else if (State.Now() - p.LastUnlock < State.Seed.Locks.UnlockIntervalSeconds)
            {
                reply.rtCode = MsgUnlockGameS2C.ReturnCode.Frequently;
            }
            else
            {
                AuthToken.Require(s, p, 5, ok =>
                {
                    reply.timeStamp = State.Now();
                    reply.rtCode = ok ? MsgUnlockGameS2C.ReturnCode.unlockOk : MsgUnlockGameS2C.ReturnCode.UserCancel;
                    if (ok)
                    {
                        p.GameLock = false;
                        p.LastUnlock = State.Now();
                    }
                    s.Net(105, reply);
                });
                return;
            }
            s.Net(105, reply);
        }

        /// <summary>A passport with a security key has no login lock.</summary>
        [Net(40)]
        static void SetLogonLock(AppSession s, MsgSetLogonLockC2S msg)
        {
            if (!LoggedIn(s, "login lock"))
            {
                return;
            }
            Passport p = s.Account.FindPassport(msg.passport);
            MsgSetLogonLockS2C reply = new MsgSetLogonLockS2C { passport = msg.passport, timestamp = State.Now(), returnValue = new ErrorMsg() };
            if (p == null || p.State != 0)
            {
                reply.returnValue.errcode = (int)MsgSetLogonLockS2C.ErrCode.INVALID;
            }
            else if (p.SecurityKey)
            {
                reply.returnValue.errcode = (int)MsgSetLogonLockS2C.ErrCode.HAS_SECURITY_KEY;
            }
            else
            {
                p.LogonLock = true;
            }
            s.Net(41, reply);
        }

        /// <summary>Clearing the login lock takes a valid auth token (6 CLOSE_LOGON_LOCK).</summary>
        [Net(42)]
        static void ClearLogonLock(AppSession s, MsgClearLogonLockC2S msg)
        {
            if (!LoggedIn(s, "login unlock"))
            {
                return;
            }
            Passport p = s.Account.FindPassport(msg.passport);
            MsgClearLogonLockS2C reply = new MsgClearLogonLockS2C { passport = msg.passport, timestamp = State.Now(), returnValue = new ErrorMsg() };
            if (p == null || p.State != 0)
            {
                reply.returnValue.errcode = (int)MsgClearLogonLockS2C.ErrCode.INVALID;
            }
            else if (State.Now() - p.LastLogonUnlock < State.Seed.Locks.LogonLockIntervalSeconds)
            {
                reply.returnValue.errcode = (int)MsgClearLogonLockS2C.ErrCode.FREQUENTLY;
            }
            else
            {
                AuthToken.Require(s, p, 6, ok =>
                {
                    reply.timestamp = State.Now();
                    if (ok)
                    {
                        p.LogonLock = false;
                        p.LastLogonUnlock = State.Now();
                    }
                    else
                    {
                        reply.returnValue.errcode = (int)MsgClearLogonLockS2C.ErrCode.USER_CANCEL;
                    }
                    s.Net(43, reply);
                });
                return;
            }
            s.Net(43, reply);
        }
    }
}
