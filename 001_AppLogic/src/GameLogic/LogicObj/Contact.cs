/*
 * Carries contact profile fields (dwLevel, dwRace, nPK, IDSyndicate, usSynRank, szMate and others)
 * on top of SocialDataBase, with only an empty constructor and no logic.
 */
#region 使用命名空间


#endregion

namespace GameLogic.LogicObj
{
    public class Contact : SocialDataBase
    {
        public uint dwLevel;
        public uint dwRace; // 种族
        public uint dwProfessional;
        public int nPK;
        public int IDSyndicate;
        public ushort usSynRank;
        public string szMate;
        public byte ucNobilityRank;
        public int nStatus;
        public byte ucMemberTitle;
        public int nFameHallRank;//名人堂排名
        public Contact()
        {
        }
    }
}
