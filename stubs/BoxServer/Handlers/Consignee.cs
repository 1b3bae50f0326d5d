// Stand-in for the game's servers: where score shop goods go — delivery addresses (114-117, 125), receiving roles
// (118-121, 124) and the role query behind them (126 → 127).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NetMsg;

namespace BoxServer
{
    partial class Account
    {
        public List<IntegralConsigneeReal> RealConsignees = new List<IntegralConsigneeReal>();
        public List<IntegralConsigneeVirtual> VirtualConsignees = new List<IntegralConsigneeVirtual>();
    }

    static partial class State
    {
        /// <summary>The last consignee id given out (ids are unique across accounts).</summary>
        public static long LastConsigneeId;
    }

    static class Consignees
    {
        /// <summary>How many addresses, and how many roles, one account may keep.</summary>
        const int MaxPerAccount = 5;

        public static string RealText(Account a, long id)
        {
            IntegralConsigneeReal c = a.RealConsignees.FirstOrDefault(x => x.id == id);
            return c == null ? null : c.name + " " + c.phone + " " + c.addr;
        }

        public static string VirtualText(Account a, long id)
        {
            IntegralConsigneeVirtual c = a.VirtualConsignees.FirstOrDefault(x => x.id == id);
            return c == null ? null : c.passport_account + "@" + c.server_id;
        }

        /// <summary>The address check: 1 a field is empty, 2 the phone is not a phone number, else -1.</summary>
        static int CheckReal(IntegralConsigneeReal c)
        {
            if (c == null || string.IsNullOrWhiteSpace(c.name) || string.IsNullOrWhiteSpace(c.phone) || string.IsNullOrWhiteSpace(c.addr))
            {
                return 1;
            }
            return Regex.IsMatch(c.phone, State.Seed.Sms.PhonePattern) ? -1 : 2;
        }

        /// <summary>MsgQueryIntegralConsigneeReal → 125, the account's addresses.</summary>
        [Net(125)]
        static void QueryReal(AppSession s, MsgQueryIntegralConsigneeReal msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryIntegralConsigneeReal without a login: not answered");
                return;
            }
            MsgQueryIntegralConsigneeReal reply = new MsgQueryIntegralConsigneeReal();
            reply.consigneddInfo.AddRange(s.Account.RealConsignees);
            s.Net(125, reply);
        }

        /// <summary>MsgAddIntegralConsigneeRealC2S → 115: success with the new id, or fullEmptyContent, phoneNumberError, alreadyExist, exceedMaximum.</summary>
        [Net(114)]
        static void AddReal(AppSession s, MsgAddIntegralConsigneeRealC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgAddIntegralConsigneeRealC2S without a login: not answered");
                return;
            }
            IntegralConsigneeReal c = msg.consigneddInfo;
            int check = CheckReal(c);
            MsgAddIntegralConsigneeRealS2C reply = new MsgAddIntegralConsigneeRealS2C();
            if (check >= 0)
            {
                reply.rtCode = (MsgAddIntegralConsigneeRealS2C.returnCode)check;
            }
            else if (s.Account.RealConsignees.Any(x => x.name == c.name && x.phone == c.phone && x.addr == c.addr))
            {
                reply.rtCode = MsgAddIntegralConsigneeRealS2C.returnCode.alreadyExist;
            }
            else if (s.Account.RealConsignees.Count >= MaxPerAccount)
            {
                reply.rtCode = MsgAddIntegralConsigneeRealS2C.returnCode.exceedMaximum;
            }
            else
            {
                c.id = ++State.LastConsigneeId;
                s.Account.RealConsignees.Add(c);
                reply.rtCode = MsgAddIntegralConsigneeRealS2C.returnCode.success;
                reply.consigneddInfo = c;
            }
            s.Net(115, reply);
        }

        /// <summary>MsgModifyIntegralConsigneeRealC2S → 117: Success with the address, Error (no such id), GoodsNoEnough (bad fields), NO_ACTIVITY (unchanged).</summary>
        [Net(116)]
        static void ModifyReal(AppSession s, MsgModifyIntegralConsigneeRealC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgModifyIntegralConsigneeRealC2S without a login: not answered");
                return;
            }
            IntegralConsigneeReal c = msg.consigneddInfo;
            IntegralConsigneeReal old = c == null ? null : s.Account.RealConsignees.FirstOrDefault(x => x.id == c.id);
            MsgModifyIntegralConsigneeRealS2C reply = new MsgModifyIntegralConsigneeRealS2C();
            if (old == null)
            {
                reply.rtCode = MsgModifyIntegralConsigneeRealS2C.returnCode.Error;
            }
            else if (CheckReal(c) >= 0)
            {
                reply.rtCode = MsgModifyIntegralConsigneeRealS2C.returnCode.GoodsNoEnough;
            }
            else if (old.name == c.name && old.phone == c.phone && old.addr == c.addr)
            {
                reply.rtCode = MsgModifyIntegralConsigneeRealS2C.returnCode.NO_ACTIVITY;
            }
            else
            {
                old.name = c.name;
                old.phone = c.phone;
                old.addr = c.addr;
                reply.rtCode = MsgModifyIntegralConsigneeRealS2C.returnCode.Success;
                reply.consigneddInfo = old;
            }
            s.Net(117, reply);
        }

        /// <summary>MsgQueryIntegralConsigneeVirtual → 124, the account's receiving roles.</summary>
        [Net(124)]
        static void QueryVirtual(AppSession s, MsgQueryIntegralConsigneeVirtual msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryIntegralConsigneeVirtual without a login: not answered");
                return;
            }
            MsgQueryIntegralConsigneeVirtual reply = new MsgQueryIntegralConsigneeVirtual();
            reply.consigneddInfo.AddRange(s.Account.VirtualConsignees);
            s.Net(124, reply);
        }

        /// <summary>A receiving role is a passport of the account that has a role, on a listed server of that version.</summary>
        static bool ValidVirtual(Account a, IntegralConsigneeVirtual c)
        {
            Passport p = c == null ? null : a.FindPassport(c.passport_account);
            return p != null && p.Role != null && ServerList.Find(c.game_type, c.region_id, c.server_id) != null;
        }

        /// <summary>MsgAddIntegralConsigneeVirtualC2S → 119: success with the new id, or fullEmptyContent (no such role), alreadyExist, exceedMaximum.</summary>
        [Net(118)]
        static void AddVirtual(AppSession s, MsgAddIntegralConsigneeVirtualC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgAddIntegralConsigneeVirtualC2S without a login: not answered");
                return;
            }
            IntegralConsigneeVirtual c = msg.consigneddInfo;
            MsgAddIntegralConsigneeVirtualS2C reply = new MsgAddIntegralConsigneeVirtualS2C();
            if (!ValidVirtual(s.Account, c))
            {
                reply.rtCode = MsgAddIntegralConsigneeVirtualS2C.returnCode.fullEmptyContent;
            }
            else if (s.Account.VirtualConsignees.Any(x => x.passport_account == c.passport_account && x.server_id == c.server_id))
            {
                reply.rtCode = MsgAddIntegralConsigneeVirtualS2C.returnCode.alreadyExist;
            }
            else if (s.Account.VirtualConsignees.Count >= MaxPerAccount)
            {
                reply.rtCode = MsgAddIntegralConsigneeVirtualS2C.returnCode.exceedMaximum;
            }
            else
            {
                c.id = ++State.LastConsigneeId;
                s.Account.VirtualConsignees.Add(c);
                reply.rtCode = MsgAddIntegralConsigneeVirtualS2C.returnCode.success;
                reply.consigneddInfo = c;
            }
            s.Net(119, reply);
        }

        /// <summary>MsgModifyIntegralConsigneeVirtualC2S → 121: Success with the role, PARA_ERROR (no such id), Error (no such role).</summary>
        [Net(120)]
        static void ModifyVirtual(AppSession s, MsgModifyIntegralConsigneeVirtualC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgModifyIntegralConsigneeVirtualC2S without a login: not answered");
                return;
            }
            IntegralConsigneeVirtual c = msg.consigneddInfo;
            IntegralConsigneeVirtual old = c == null ? null : s.Account.VirtualConsignees.FirstOrDefault(x => x.id == c.id);
            MsgModifyIntegralConsigneeVirtualS2C reply = new MsgModifyIntegralConsigneeVirtualS2C();
            if (old == null)
            {
                reply.rtCode = MsgModifyIntegralConsigneeVirtualS2C.returnCode.PARA_ERROR;
            }
            else if (!ValidVirtual(s.Account, c))
            {
                reply.rtCode = MsgModifyIntegralConsigneeVirtualS2C.returnCode.Error;
            }
            else
            {
                old.passport_account = c.passport_account;
                old.game_type = c.game_type;
                old.region_id = c.region_id;
                old.server_id = c.server_id;
                reply.rtCode = MsgModifyIntegralConsigneeVirtualS2C.returnCode.Success;
                reply.consigneddInfo = old;
            }
            s.Net(121, reply);
        }

        /// <summary>
        /// MsgQueryRoleInfoC2S → 127, GB2312 text: the role's XML, or an error code: -2 no such server of that
        /// version, -1 not a passport of this account, 7 the passport has no role.
        /// </summary>
        [Net(126)]
        static void QueryRole(AppSession s, MsgQueryRoleInfoC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryRoleInfoC2S without a login: not answered");
                return;
            }
            Passport p = s.Account.FindPassport(msg.passAccount);
            string text = ServerList.Find(msg.gameVersion, null, msg.serverId) == null ? "-2"
                : p == null ? "-1"
                : p.Role == null ? "7"
                : string.Format("<content><account><![CDATA[{0}]]></account><info_1><id>{1}</id><name><![CDATA[{2}]]></name></info_1></content>",
                    p.Name, p.Role.Id, p.Role.Name);
            s.Net(127, new MsgQueryRoleInfoS2C { result = Wire.Gb.GetBytes(text) });
        }
    }
}
