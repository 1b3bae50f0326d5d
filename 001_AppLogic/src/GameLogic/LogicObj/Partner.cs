/*
 * Adds partner fields (idUser, nRemainHour, usAction, idSubUser, idTarget) to SocialDataBase;
 * PartnerData keys entries by idUser.
 */
namespace GameLogic.LogicObj
{
    public class Partner : SocialDataBase
    {
        public uint idUser; // 结伴者id
        public int nRemainHour; // 结伴剩余小时数
        public ushort usAction;
        public uint idSubUser; // 被邀请用户，指示该时间的关联玩家
        public uint idTarget; // Action指定的对象

        public Partner()
        {

        }
    }
}
