/*
 * Describes the fixed, sequential layout of a syndicate information message and a static handler
 * that logs receipt and reads the query type. RegisterHandler has an empty body, so this class
 * does not bind HandleStructMsg to any message id.
 */
using System;
using System.Runtime.InteropServices;

using Network;

namespace Network
{
    public class MsgSyndicateInfo
    {
        public static void RegisterHandler()
        {
        }

        public enum SYN_INFO_QUERY_TYPE
        {
            SYN_QUERY_SELF = ( 0 ) ,	
            SYN_QUERY_OTHER = ( 1 ) , 
            SYN_QUERY_SNOOP = ( 2 ) , 
        };
        /// <summary>
        /// Sequential layout keeps the fields in declaration order for marshalling. szName and
        /// szLeader are each a 16-byte array stored inline in the record.
        /// </summary>
        [StructLayout( LayoutKind.Sequential )]
        public class MsgStruct : StructMsg.StructMsgBase
        {
            public UInt16 usQueryType;  
            public UInt32 idSyn;
            public UInt32 idFealty;
            public Int64 n64SyndicateFund;  // 帮派资金
            public UInt32 dwSynEmony;
            public UInt32 dwSyndicatePopulation;
            public byte ucRank; 
            public byte ucSaint;
            public byte ucMemberTitle;
            public UInt32 dwGodFieldCrystal;
            public UInt16 usAltarUnlockMask;
            public byte ucAltarLev;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szLeader;
        };

        static void HandleStructMsg(MsgStruct msg)
        {
            LogModule.LogDebug("_MSG_SYNINFO");
            UInt16 queryType = msg.usQueryType;
	    }
    }
}
