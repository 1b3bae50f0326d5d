/*
 * Applies the server's batches of hero attribute changes. RegisterHandler routes USERATTRIB to
 * HandleStructMsg, which acts only when the packet's user id is nonzero and equals the hero's.
 * Each of the first dwAttributeNum entries is dispatched on its type code. Depending on the code
 * it updates level, currencies, pet package size, mana, rank, kernel item or soul values, and some
 * of these send UI broadcasts. Status and keep-effect entries are instead OR-ed into one Int256,
 * so the hero's status is replaced once, after the loop.
 */
using System;

using GameLogic;
using GameLogic.LogicObj;
using CppMsg;
using UnityEngine;
using CppInterface;
using Network;

namespace Network.StructMsg
{
    public class MsgUserAttrib
    {
		/// <summary>
		/// Type codes found in each entry's dwType, not listed in numeric order. Every member has a
		/// case in the switch below, and any other code is ignored. USERSTATUS and KEEPEFFECT2 to
		/// 16 map in order to dwState indexes 0 to 15.
		/// </summary>
		public enum eUSERATTRIB
		{
			_USERATTRIB_MAXMANA		=	3,
			_USERATTRIB_MONEY		=	4,
			_USERATTRIB_LEV			=	13,
			_USERATTRIB_NOBILITYRANK=	18,
            _USERATTRIB_USERSTATUS  = 26,       // 服务器如果有多个修改的一次可以发送，采用按位或的方式
			_USERATTRIB_KEEPEFFECT2 = 36,       // 功能为groupBuffer 的第二个属性字段
			_USERATTRIB_KEEPEFFECT3 = 70,       // 功能为groupBuffer 的第三个属性字段
            _USERATTRIB_KEEPEFFECT4 = 71,       // 功能为groupBuffer 的第四个属性字段
            _USERATTRIB_KEEPEFFECT5 = 98,       // 功能为groupBuffer 的第五个属性字段
            _USERATTRIB_KEEPEFFECT6 = 99,       // 功能为groupBuffer 的第六个属性字段
            _USERATTRIB_KEEPEFFECT7 = 100,       // 功能为groupBuffer 的第七个属性字段
            _USERATTRIB_KEEPEFFECT8 = 101,       // 功能为groupBuffer 的第八个属性字段
            _USERATTRIB_KEEPEFFECT9 = 114,       // 功能为groupBuffer 的第九个属性字段
            _USERATTRIB_KEEPEFFECT10 = 115,       // 功能为groupBuffer 的第十个属性字段
            _USERATTRIB_KEEPEFFECT11 = 116,       // 功能为groupBuffer 的第十一个属性字段
            _USERATTRIB_KEEPEFFECT12 = 117,       // 功能为groupBuffer 的第十二个属性字段
            _USERATTRIB_KEEPEFFECT13 = 118,       // 功能为groupBuffer 的第十三个属性字段
            _USERATTRIB_KEEPEFFECT14 = 119,       // 功能为groupBuffer 的第十四个属性字段
            _USERATTRIB_KEEPEFFECT15 = 120,       // 功能为groupBuffer 的第十五个属性字段
            _USERATTRIB_KEEPEFFECT16 = 121,       // 功能为groupBuffer 的第十六个属性字段
			_USERATTRIB_EMONEY		=	46,
			_USERATTRIB_TOKEN_EMONEY=	64,
			_USERATTRIB_EUDEMON_PACKAGE_SIZE=	73,
			_USERATTRIB_EUDKERNEL   = 90,
            _USERATTRIB_SOUL_VALUE   = 44,                   // 灵魂印石的魂值
            _USERATTRIB_SOUL_VALUE_MAX   = 45,                   // 灵魂印石的魂值上限
		};

		static public void RegisterHandler()
		{
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgUserAttrib>((ushort)CppMsgId._CppMsg_GameServer_USERATTRIB,
				HandleStructMsg);
		}

		static public void SendMsg()
		{
		}

		static void HandleStructMsg(CppMsgUserAttrib msg)
		{
			GameManager mgr = Singleton<GameManager>.Instance;
			// 应该只存在状态改变，不存在都增加状态
			bool bStatusChange = false;		
			// Gathers the status words by index. Any index without an entry in this packet is
			// passed on as it stands in this new Int256; it is not merged here with the hero's
			// current words.
			Int256 statusParam = new Int256();

			// The id is cast to long to compare it with HeroUserId. The nonzero test means a zero
			// id is never handled, even if HeroUserId is 0.
			if (Singleton<GameManager>.Instance.heroDataPool.HeroUserId == (long)msg.idUser && 
				msg.idUser !=0 )
			{
				// The loop runs to dwAttributeNum, not to the length of aUserAttrib. A count
				// larger than the entries present makes the indexing throw.
				for (int i = 0; i < msg.dwAttributeNum;i++ )
				{
					switch(msg.aUserAttrib[i].dwType)
					{
						case (uint)eUSERATTRIB._USERATTRIB_LEV:
							// A level change sends no broadcast, unlike the three money types.
							Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.ucLevel = msg.aUserAttrib[i].dwData;		
							break;
						case (uint)eUSERATTRIB._USERATTRIB_MONEY:
							Singleton<GameManager>.Instance.heroDataPool.m_Money = msg.aUserAttrib[i].dwData;
							// Money, EMoney and TokenMoney share the HeroAttrChange_Money
							// broadcast, which is sent once for each matching entry.
							MessageHelper.Broadcast(MessageName.HeroAttrChange_Money);
							break;
						case (uint)eUSERATTRIB._USERATTRIB_EMONEY:
                            Singleton<GameManager>.Instance.heroDataPool.m_EMoney = msg.aUserAttrib[i].dwData;
							MessageHelper.Broadcast(MessageName.HeroAttrChange_Money);
                            break;
						case (uint)eUSERATTRIB._USERATTRIB_TOKEN_EMONEY:
							Singleton<GameManager>.Instance.heroDataPool.m_TokenMoney = msg.aUserAttrib[i].dwData;
							MessageHelper.Broadcast(MessageName.HeroAttrChange_Money);
							break;
						case (uint)eUSERATTRIB._USERATTRIB_EUDEMON_PACKAGE_SIZE:
							// Here continue moves on to the next entry of the for loop.
							if(mgr.heroDataPool.HeroUserId !=  msg.idUser)
							{
								continue;
							}
							Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.aUserAttrib[i].dwData, ItemContainer.Type.PACKAGE_PET);
							break;
                        case (uint)eUSERATTRIB._USERATTRIB_MAXMANA:
                            if (mgr.heroDataPool.HeroUserId != msg.idUser)
							{
								continue;
							}
							Singleton<GameManager>.Instance.heroDataPool.SetMaxMana((int)msg.aUserAttrib[i].dwData);
							break;	
						case (uint)eUSERATTRIB._USERATTRIB_NOBILITYRANK:
							if(mgr.heroDataPool.HeroUserId != msg.idUser)
								continue;
							mgr.heroDataPool.m_nChawRank = msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_EUDKERNEL:
                            if (mgr.heroDataPool.HeroUserId != msg.idUser)
								continue;
							mgr.heroDataPool.SetBloodSoulItemID(msg.aUserAttrib[i].dwData);
							break;
                        case (uint)eUSERATTRIB._USERATTRIB_SOUL_VALUE:
                            if (mgr.heroDataPool.HeroUserId == msg.idUser)
                            {
                                mgr.heroDataPool.SetSoulValue((int)msg.aUserAttrib[i].dwData);
                            }
				    	    // After the value is stored, a MonsterMergeEx notice is broadcast
				    	    // asking for a pet package refresh.
				    	    MonsterMergeDlg.NoticeInfo notice;
                            notice = new MonsterMergeDlg.NoticeInfo();
					        notice.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
					        MessageHelper.Broadcast(MessageName.MonsterMergeEx, notice);
							break;
                        case (uint)eUSERATTRIB._USERATTRIB_SOUL_VALUE_MAX:
                            if (mgr.heroDataPool.HeroUserId == msg.idUser)
                            {
                                mgr.heroDataPool.SetMaxSoulValue((int)msg.aUserAttrib[i].dwData);
                            }
				    	    MonsterMergeDlg.NoticeInfo notice2;
                            notice2 = new MonsterMergeDlg.NoticeInfo();
					        notice2.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
					        MessageHelper.Broadcast(MessageName.MonsterMergeEx, notice2);
                            break;
						case (uint)eUSERATTRIB._USERATTRIB_USERSTATUS:
							bStatusChange = true;
							// Entries of the same type are combined with OR, so 0x1 followed by
							// 0x4 gives 0x5 in dwState[0].
							statusParam.dwState[0] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT2:
							bStatusChange = true;
							// KEEPEFFECT2 through KEEPEFFECT16 fill dwState[1] through dwState[15]
							// the same way, one word per code.
							statusParam.dwState[1] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT3:
							bStatusChange = true;
							statusParam.dwState[2] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT4:
							bStatusChange = true;
							statusParam.dwState[3] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT5:
							bStatusChange = true;
							statusParam.dwState[4] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT6:
							bStatusChange = true;
							statusParam.dwState[5] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT7:
							bStatusChange = true;
							statusParam.dwState[6] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT8:
							bStatusChange = true;
							statusParam.dwState[7] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT9:
							bStatusChange = true;
							statusParam.dwState[8] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT10:
							bStatusChange = true;
							statusParam.dwState[9] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT11:
							bStatusChange = true;
							statusParam.dwState[10] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT12:
							bStatusChange = true;
							statusParam.dwState[11] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT13:
							bStatusChange = true;
							statusParam.dwState[12] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT14:
							bStatusChange = true;
							statusParam.dwState[13] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT15:
							bStatusChange = true;
							statusParam.dwState[14] |= (uint)msg.aUserAttrib[i].dwData;
							break;
						case (uint)eUSERATTRIB._USERATTRIB_KEEPEFFECT16:
							bStatusChange = true;
							statusParam.dwState[15] |= (uint)msg.aUserAttrib[i].dwData;
							break;
					}
				}
							
			}	
			// Runs after the loop, so every status word from the packet reaches ReplaceStatus
			// together in one call.
			if(bStatusChange)
			{
				mgr.heroAttribute.ReplaceStatus(statusParam);
			}
		}
    }

}
