/*
 * Serializable holders for syndicate data: SyndicateData keeps the current syndicate's attribute
 * record and announcement text, SyndicateAttrInfo carries the detailed attributes read elsewhere,
 * such as the population that limits member paging and the leader name, and SyndicateInfo holds a
 * shorter summary of the player's own syndicate.
 */
using System;
namespace GameLogic.LogicObj
{
	[Serializable]
	public class SyndicateData
	{
        public void Reset()
        {
            // After Reset the attribute record is null; UpdateSynList checks for that, while the
            // paging methods in SynMemberData read dwSyndicatePopulation directly.
            synAttrInfo = null;
            announceMsg = string.Empty;
        }

		public SyndicateAttrInfo synAttrInfo;
		
		public string announceMsg;
	}
    
    
    /// <summary>
    /// 用来储存一个帮派的详细信息
    /// </summary>
    [Serializable]
	public class SyndicateAttrInfo
	{
		public uint idSyndicate;
		public int nProffer;
		public long n64SyndicateFund;
		public uint dwGodFieldCrystal;
		public uint dwSynEmoney;
		/// <summary>
		/// Compared with the member list size to decide whether more member pages are requested.
		/// </summary>
		public uint dwSyndicatePopulation;
		public uint dwSyndicateFamer;
		public ushort usMantle;
		public ushort usRank;
		public byte ucSynRank;
		public byte ucLevel;
		public byte ucMemberTitle;
		public byte ucMemorialLev;
		public uint dwEarth;
		public uint dwFire;
		public uint dwWater;
		public uint dwWind;
		public uint dwExpSpar;
		public uint ucReqSynEudType;
		public byte ucSynEudExist;
		public string szLeader;
		public uint idOriginalSyn;
		public int nDesignation;
		public ulong u64SacredTitleMask;
		public uint idAltarEudCnnMonsterType;
		public ushort usAltarUnlockMask;
		public byte ucAltarLev;
		public bool isDataReceived;
    }

    /// <summary>
    /// 本玩家的帮派的基本信息
    /// </summary>
    [Serializable]
    public class SyndicateInfo
    {
        public uint idSyn;
        public uint idFealty;
        public long n64SyndicateFund;
        public uint dwSynEmony;
        public uint dwSyndicatePopulation;
        public byte ucRank;
        public byte ucSaint;
        public byte ucMemberTitle;
        public uint dwGodFieldCrystal;
        public ushort usAltarUnlockMask;
        public byte ucAltarLev;
        public string szName;
		public string szLeader;
    }
}
