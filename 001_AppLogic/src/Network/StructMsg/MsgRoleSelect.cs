/*
 * Sends a role-select message carrying idAccount and idAuthoAccount as given, on the game server's
 * role-select message id.
 */
using CppInterface;
using CppMsg;

namespace Network.StructMsg
{
internal class MsgRoleSelect
{
    public static void SendMsg(uint idAccount, uint idAuthoAccount)
    {
        CppMsgRoleSelect msgSelect = new CppMsgRoleSelect();
        msgSelect.idAccount = idAccount;
        msgSelect.idAuthoAccount = idAuthoAccount;
        MySingleton<CppInterface.CppMsgSender>.Instance.Send(msgSelect, CppMsgId._CppMsg_GameServer_ROLE_SELECT);
    }
}
}
