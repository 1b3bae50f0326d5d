/*
 * Carries enemy profile fields such as dwLevel, dwRace, nPK and szMate on top of SocialDataBase.
 * Unlike Contact, IDSyndicate here is UInt32.
 */
using System;

namespace GameLogic.LogicObj
{
    public class Enemy : SocialDataBase
    {
        public uint dwLevel;
        public uint dwProfessional;
        public int nPK;
        public UInt32 IDSyndicate;
        public ushort usSynRank;
        public uint dwRace; // 种族
        public string szMate;
        public byte ucNobilityRank;
        public int nStatus;
        public byte ucMemberTitle;
        public int nFameHallRank;//名人堂排名

        public Enemy()
        {
        }
    }
}
