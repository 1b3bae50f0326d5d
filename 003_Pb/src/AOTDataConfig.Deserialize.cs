/*
 * Reads protobuf data from a ProtoReader into objects of a fixed set of types by overriding the
 * Deserialize hook of protobuf-net's TypeModel. The integer key chooses the target type: keys 0 to
 * 59 are CppMsg types, 60 to 89 are types from the DataConfig namespace, and 90 to 213 are NetMsg
 * types. Most cases cast the incoming value to their type and pass it with the reader to a Read
 * overload, which the compiler picks from that static type. Keys for nested types such as ErrCode
 * or returnCode go through a small helper instead. That helper checks the value for null before
 * casting, because unboxing null into a value type throws. An unknown key yields null.
 */
using DataConfig;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// The protobuf-net runtime calls this with the key it holds for the type being read, the
	/// existing instance or null in value, and the reader positioned at that object's data. The
	/// result is whatever the matching Read overload returns, as an object. If a key is paired with
	/// the wrong cast, a non-null value throws InvalidCastException before any bytes are read.
	/// Adding a type therefore means a new case with its own cast and a Read overload for that
	/// type.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		// Each case does a single thing: it casts value or hands it to a helper. The cast decides
		// which Read overload runs, so the cast is the only place where a key is tied to its type.
		switch (key)
		{
		// Keys 0 to 59 cover the CppMsg types. These cases cast value directly with no null guard,
		// and casting null succeeds only when the target is a reference type.
		case 0:
			return Read((CppMsg.CppMsgAction2)value, source);
		case 1:
			return Read((CppMsg.CppMsgBattleLevAttrib)value, source);
		case 2:
			return Read((CppMsg.CppMsgBattleLevList_t)value, source);
		case 3:
			return Read((CppMsg.CppMsgBattleLevListEx_t)value, source);
		case 4:
			return Read((CppMsg.CppMsgConnect)value, source);
		case 5:
			return Read((CppMsg.CppMsgContactPerson)value, source);
		case 6:
			return Read((CppMsg.CppMsgContactPersonInfo)value, source);
		case 7:
			return Read((CppMsg.CppMsgDataArray)value, source);
		case 8:
			return Read((CppMsg.CppMsgEudemonAttrib)value, source);
		case 9:
			return Read((CppMsg.CppMsgEudInfo_ST)value, source);
		case 10:
			return Read((CppMsg.CppMsgEudPackage)value, source);
		case 11:
			return Read((CppMsg.CppMsgFamily)value, source);
		case 12:
			return Read((CppMsg.CppMsgFamilyAttrInfo)value, source);
		case 13:
			return Read((CppMsg.CppMsgFriend)value, source);
		case 14:
			return Read((CppMsg.CppMsgFriendInfo)value, source);
		case 15:
			return Read((CppMsg.CppMsgGuiEvent)value, source);
		case 16:
			return Read((CppMsg.CppMsgIntInfo)value, source);
		case 17:
			return Read((CppMsg.CppMsgItem)value, source);
		case 18:
			return Read((CppMsg.CppMsgItemAttrib)value, source);
		case 19:
			return Read((CppMsg.CppMsgItemInfo)value, source);
		case 20:
			return Read((CppMsg.CppMsgItemInfoEx)value, source);
		case 21:
			return Read((CppMsg.CppMsgKeyBytesPair)value, source);
		case 22:
			return Read((CppMsg.CppMsgKeyValuePair)value, source);
		case 23:
			return Read((CppMsg.CppMsgKeyValuePairInfos)value, source);
		case 24:
			return Read((CppMsg.CppMsgKickOff)value, source);
		case 25:
			return Read((CppMsg.CppMsgLoadScene)value, source);
		case 26:
			return Read((CppMsg.CppMsgMessageList)value, source);
		case 27:
			return Read((CppMsg.CppMsgMessageList_Message_t)value, source);
		case 28:
			return Read((CppMsg.CppMsgMsgAction)value, source);
		case 29:
			return Read((CppMsg.CppMsgName)value, source);
		case 30:
			return Read((CppMsg.CppMsgOfficialEud)value, source);
		case 31:
			return Read((CppMsg.CppMsgPackage)value, source);
		case 32:
			return Read((CppMsg.CppMsgPartner)value, source);
		case 33:
			return Read((CppMsg.CppMsgPartnerInfo_t)value, source);
		case 34:
			return Read((CppMsg.CppMsgPassportInfo)value, source);
		case 35:
			// PassportState is nested in CppMsgPassportInfo, which has key 34. Key 35 goes through
			// ReadPassportState so that a null value is replaced before any cast, instead of being
			// cast in place like the cases around it.
			return ReadPassportState(value, source);
		case 36:
			return Read((CppMsg.CppMsgPassportInfoList)value, source);
		case 37:
			return Read((CppMsg.CppMsgPlayer)value, source);
		case 38:
			return Read((CppMsg.CppMsgQueryBuiFriend)value, source);
		case 39:
			return Read((CppMsg.CppMsgQueryInfo)value, source);
		case 40:
			return Read((CppMsg.CppMsgResumePlayer)value, source);
		case 41:
			return Read((CppMsg.CppMsgRoleSelect)value, source);
		case 42:
			return Read((CppMsg.CppMsgSchoolMember)value, source);
		case 43:
			return Read((CppMsg.CppMsgServerInfo)value, source);
		case 44:
			return Read((CppMsg.CppMsgST_EudemonAttribInfo)value, source);
		case 45:
			return Read((CppMsg.CppMsgST_ITEMATTRIB)value, source);
		case 46:
			return Read((CppMsg.CppMsgST_MEMBERINFO)value, source);
		case 47:
			return Read((CppMsg.CppMsgST_MsgPackageEudInfo)value, source);
		case 48:
			return Read((CppMsg.CppMsgST_MsgPackageItemInfo)value, source);
		case 49:
			return Read((CppMsg.CppMsgST_SYNPROFFERATTRIB)value, source);
		case 50:
			return Read((CppMsg.CppMsgST_UserAttribStruct)value, source);
		case 51:
			return Read((CppMsg.CppMsgStrInfo)value, source);
		case 52:
			return Read((CppMsg.CppMsgSupremeVipInfo)value, source);
		case 53:
			return Read((CppMsg.CppMsgSyndicate)value, source);
		case 54:
			return Read((CppMsg.CppMsgSyndicateAttributeInfo)value, source);
		case 55:
			return Read((CppMsg.CppMsgSynMemberInfo)value, source);
		case 56:
			return Read((CppMsg.CppMsgSynProfferAttrib)value, source);
		case 57:
			return Read((CppMsg.CppMsgTalk)value, source);
		case 58:
			return Read((CppMsg.CppMsgUserAttrib)value, source);
		case 59:
			return Read((CppMsg.CppMsgUserInfo)value, source);
		// Keys 60 to 89 are the DataConfig types, and most of them come in adjacent pairs, such as
		// Item at 68 and ItemArray at 69. TaskImformation at 86 and TaskImformationArray at 89 are
		// the exception: the _Share pair at 87 and 88 sits between them.
		case 60:
			return Read((AppItem)value, source);
		case 61:
			return Read((AppItemArray)value, source);
		case 62:
			return Read((Audio)value, source);
		case 63:
			return Read((AudioArray)value, source);
		case 64:
			return Read((CommonConfig)value, source);
		case 65:
			return Read((CommonConfigArray)value, source);
		case 66:
			return Read((GameMainCharacterPositionConfig)value, source);
		case 67:
			return Read((GameMainCharacterPositionConfigArray)value, source);
		case 68:
			return Read((Item)value, source);
		case 69:
			return Read((ItemArray)value, source);
		case 70:
			return Read((ItemType)value, source);
		case 71:
			return Read((ItemTypeArray)value, source);
		case 72:
			return Read((LotteryMap)value, source);
		case 73:
			return Read((LotteryMapArray)value, source);
		case 74:
			return Read((ProfessionalName)value, source);
		case 75:
			return Read((ProfessionalNameArray)value, source);
		case 76:
			return Read((SafetyCheckItemDef)value, source);
		case 77:
			return Read((SafetyCheckItemDefArray)value, source);
		case 78:
			return Read((Scene)value, source);
		case 79:
			return Read((SceneArray)value, source);
		case 80:
			return Read((ScoreMallItemDef)value, source);
		case 81:
			return Read((ScoreMallItemDefArray)value, source);
		case 82:
			return Read((StrDef)value, source);
		case 83:
			return Read((StrDefArray)value, source);
		case 84:
			return Read((SynRankDef)value, source);
		case 85:
			return Read((SynRankDefArray)value, source);
		case 86:
			return Read((TaskImformation)value, source);
		case 87:
			return Read((TaskImformation_Share)value, source);
		case 88:
			return Read((TaskImformation_ShareArray)value, source);
		case 89:
			return Read((TaskImformationArray)value, source);
		// Keys 90 to 213 are the NetMsg types. A C2S request and its S2C reply usually take
		// neighbouring keys, followed by a helper key for the reply's nested code type. Keys 100,
		// 101 and 102 show this for adding a real consignee.
		case 90:
			return Read((NetMsg.AandQSubjectInfo)value, source);
		case 91:
			return ReadAandQSubjectSubType(value, source);
		case 92:
			return Read((NetMsg.ErrorMsg)value, source);
		case 93:
			return ReadErrorMsgErrCode(value, source);
		case 94:
			return Read((NetMsg.IntegralConsigneeReal)value, source);
		case 95:
			return Read((NetMsg.IntegralConsigneeVirtual)value, source);
		case 96:
			return Read((NetMsg.IntegralMapInfo)value, source);
		case 97:
			return Read((NetMsg.IntegralShopItem)value, source);
		case 98:
			return Read((NetMsg.LoginRecord)value, source);
		case 99:
			return Read((NetMsg.MsgAandQTaskSubmitS2C)value, source);
		case 100:
			return Read((NetMsg.MsgAddIntegralConsigneeRealC2S)value, source);
		case 101:
			return Read((NetMsg.MsgAddIntegralConsigneeRealS2C)value, source);
		case 102:
			return ReadAddConsigneeRealReturnCode(value, source);
		case 103:
			return Read((NetMsg.MsgAddIntegralConsigneeVirtualC2S)value, source);
		case 104:
			return Read((NetMsg.MsgAddIntegralConsigneeVirtualS2C)value, source);
		case 105:
			return ReadAddConsigneeVirtualReturnCode(value, source);
		case 106:
			return Read((NetMsg.MsgAnswerAandQSubjectC2S)value, source);
		case 107:
			return Read((NetMsg.MsgAnswerAandQSubjectS2C)value, source);
		case 108:
			return ReadAnswerAandQErrCode(value, source);
		case 109:
			return Read((NetMsg.MsgAnswerSurveySubjectC2S)value, source);
		case 110:
			return Read((NetMsg.MsgAnswerSurveySubjectS2C)value, source);
		case 111:
			return ReadAnswerSurveyErrCode(value, source);
		case 112:
			return Read((NetMsg.MsgCancelResetAuthTokenC2S)value, source);
		case 113:
			return Read((NetMsg.MsgChestInfo)value, source);
		case 114:
			return Read((NetMsg.MsgClearLogonLockC2S)value, source);
		case 115:
			return Read((NetMsg.MsgClearLogonLockS2C)value, source);
		case 116:
			return ReadClearLogonLockErrCode(value, source);
		case 117:
			return Read((NetMsg.MsgCompleteShareTaskC2S)value, source);
		case 118:
			return Read((NetMsg.MsgCompleteShareTaskS2C)value, source);
		case 119:
			return ReadCompleteShareTaskErrCode(value, source);
		case 120:
			return Read((NetMsg.MsgDialogBox)value, source);
		case 121:
			return ReadDialogType(value, source);
		case 122:
			return ReadDialogOptType(value, source);
		case 123:
			return Read((NetMsg.MsgExchangeIntegralItemC2S)value, source);
		case 124:
			return Read((NetMsg.MsgExchangeIntegralItemS2C)value, source);
		case 125:
			return ReadExchangeIntegralItemReturnCode(value, source);
		case 126:
			return Read((NetMsg.MsgGetTaskAwardC2S)value, source);
		case 127:
			return Read((NetMsg.MsgGetTaskAwardS2C)value, source);
		case 128:
			return ReadGetTaskAwardErrCode(value, source);
		case 129:
			return Read((NetMsg.MsgIntegralChange)value, source);
		case 130:
			return Read((NetMsg.MsgIntegralLotteryC2S)value, source);
		case 131:
			return Read((NetMsg.MsgIntegralLotteryS2C)value, source);
		case 132:
			return ReadIntegralLotteryRetCode(value, source);
		case 133:
			return Read((NetMsg.MsgLockGameC2S)value, source);
		case 134:
			return Read((NetMsg.MsgLockGameS2C)value, source);
		case 135:
			return ReadLockGameReturnCode(value, source);
		case 136:
			return Read((NetMsg.MsgLoginChestS2C)value, source);
		case 137:
			return ReadLoginChestErrCode(value, source);
		case 138:
			return Read((NetMsg.MsgModifyIntegralConsigneeRealC2S)value, source);
		case 139:
			return Read((NetMsg.MsgModifyIntegralConsigneeRealS2C)value, source);
		case 140:
			return ReadModifyConsigneeRealReturnCode(value, source);
		case 141:
			return Read((NetMsg.MsgModifyIntegralConsigneeVirtualC2S)value, source);
		case 142:
			return Read((NetMsg.MsgModifyIntegralConsigneeVirtualS2C)value, source);
		case 143:
			return ReadModifyConsigneeVirtualReturnCode(value, source);
		case 144:
			return Read((NetMsg.MsgNewNotifyS2C)value, source);
		case 145:
			return Read((NetMsg.MsgNotifysInfoC2S)value, source);
		case 146:
			return Read((NetMsg.MsgNotifysInfoS2C)value, source);
		case 147:
			return Read((NetMsg.MsgOpenChestC2S)value, source);
		case 148:
			return Read((NetMsg.MsgOpenChestS2C)value, source);
		case 149:
			return ReadOpenChestErrCode(value, source);
		case 150:
			return Read((NetMsg.MsgOpenTaskPannelC2S)value, source);
		case 151:
			return Read((NetMsg.MsgPassportExamC2S)value, source);
		case 152:
			return Read((NetMsg.MsgPassportExamS2C)value, source);
		case 153:
			return ReadPassportExamErrCode(value, source);
		case 154:
			return Read((NetMsg.MsgQueryAandQSubjectC2S)value, source);
		case 155:
			return Read((NetMsg.MsgQueryAandQSubjectS2C)value, source);
		case 156:
			return ReadQueryAandQErrCode(value, source);
		case 157:
			return Read((NetMsg.MsgQueryAuthTokenC2S)value, source);
		case 158:
			return Read((NetMsg.MsgQueryAuthTokenS2C)value, source);
		case 159:
			return ReadQueryAuthTokenReturnCode(value, source);
		case 160:
			return Read((NetMsg.MsgQueryChestC2S)value, source);
		case 161:
			return Read((NetMsg.MsgQueryChestS2C)value, source);
		case 162:
			return ReadQueryChestErrCode(value, source);
		case 163:
			return Read((NetMsg.MsgQueryFinishedShareTaskInfoC2S)value, source);
		case 164:
			return Read((NetMsg.MsgQueryFinishedShareTaskInfoS2C)value, source);
		case 165:
			return ReadQueryFinishedShareTaskErrCode(value, source);
		case 166:
			return Read((NetMsg.MsgQueryIntegralConsigneeReal)value, source);
		case 167:
			return Read((NetMsg.MsgQueryIntegralConsigneeVirtual)value, source);
		case 168:
			return Read((NetMsg.MsgQueryIntegralMapInfoC2S)value, source);
		case 169:
			return Read((NetMsg.MsgQueryIntegralMapInfoS2C)value, source);
		case 170:
			return Read((NetMsg.MsgQueryIntegralShopItemC2S)value, source);
		case 171:
			return Read((NetMsg.MsgQueryIntegralShopItemS2C)value, source);
		case 172:
			return Read((NetMsg.MsgQueryLockStatusC2S)value, source);
		case 173:
			return Read((NetMsg.MsgQueryLockStatusS2C)value, source);
		case 174:
			return ReadLockStatus(value, source);
		case 175:
			return Read((NetMsg.MsgQueryLoginRecordC2S)value, source);
		case 176:
			return Read((NetMsg.MsgQueryLoginRecordS2C)value, source);
		case 177:
			return Read((NetMsg.MsgQueryRoleInfoC2S)value, source);
		case 178:
			return Read((NetMsg.MsgQueryRoleInfoS2C)value, source);
		case 179:
			return Read((NetMsg.MsgQueryShareTaskInfoC2S)value, source);
		case 180:
			return Read((NetMsg.MsgQueryShareTaskInfoS2C)value, source);
		case 181:
			return ReadQueryShareTaskErrCode(value, source);
		case 182:
			return Read((NetMsg.MsgQuerySurveySubjectC2S)value, source);
		case 183:
			return Read((NetMsg.MsgQuerySurveySubjectS2C)value, source);
		case 184:
			return ReadQuerySurveyErrCode(value, source);
		case 185:
			return Read((NetMsg.MsgQueryTaskC2S)value, source);
		case 186:
			return Read((NetMsg.MsgQueryTaskS2C)value, source);
		case 187:
			return Read((NetMsg.MsgRemoveTaskS2C)value, source);
		case 188:
			return Read((NetMsg.MsgResetAuthTokenS2C)value, source);
		case 189:
			return Read((NetMsg.MsgSecureNotifyS2C)value, source);
		case 190:
			return Read((NetMsg.MsgSetAuthTokenC2S)value, source);
		case 191:
			return Read((NetMsg.MsgSetLogonLockC2S)value, source);
		case 192:
			return Read((NetMsg.MsgSetLogonLockS2C)value, source);
		// Keys 193, 197, 201, 205, 208 and 213 call methods named after their own key. Like the
		// named helpers, those methods receive value uncast, so the null case is left to them.
		case 193:
			return _193(value, source);
		case 194:
			return Read((NetMsg.MsgShareTaskSubmitS2C)value, source);
		case 195:
			return Read((NetMsg.MsgStartTaskC2S)value, source);
		case 196:
			return Read((NetMsg.MsgStartTaskS2C)value, source);
		case 197:
			return _197(value, source);
		case 198:
			return Read((NetMsg.MsgSurveyStepC2S)value, source);
		case 199:
			return Read((NetMsg.MsgSynDeviceInfo)value, source);
		case 200:
			return Read((NetMsg.MsgTaskInfo)value, source);
		case 201:
			return _201(value, source);
		case 202:
			return Read((NetMsg.MsgTotalIntegral)value, source);
		case 203:
			return Read((NetMsg.MsgUnlockGameC2S)value, source);
		case 204:
			return Read((NetMsg.MsgUnlockGameS2C)value, source);
		case 205:
			return _205(value, source);
		case 206:
			return Read((NetMsg.MsgUpdateTaskInfoS2C)value, source);
		case 207:
			return Read((NetMsg.NotifyInfo)value, source);
		case 208:
			return _208(value, source);
		case 209:
			return Read((NetMsg.SecureNotifyInfo)value, source);
		case 210:
			return Read((NetMsg.ShareTaskInfo)value, source);
		case 211:
			return Read((NetMsg.SurveySubjectAnswerInfo)value, source);
		case 212:
			return Read((NetMsg.SurveySubjectInfo)value, source);
		case 213:
			return _213(value, source);
		// Any key not listed, including a negative one, returns null without reading from source.
		// The reader stays where it was.
		default:
			return null;
		}
	}

	/// <summary>
	/// Key 35 ends here. Read needs a typed argument, so this helper turns the untyped object into
	/// CppMsgPassportInfo.PassportState, and both branches call the same overload.
	/// </summary>
	internal static object ReadPassportState(object value, ProtoReader source)
	{
		// Unboxing null into a value type throws a NullReferenceException, so the cast is tried
		// only when a value was supplied.
		if (value != null)
		{
			return Read((CppMsg.CppMsgPassportInfo.PassportState)value, source);
		}
		// With no value supplied, Read starts from default(PassportState), the zero value of that
		// type, so the read still happens and its result is returned.
		return Read(default(CppMsg.CppMsgPassportInfo.PassportState), source);
	}

	/// <summary>
	/// Key 91 comes here for AandQSubjectInfo.SubType, whose owning type is key 90. The null guard
	/// works the same way as in ReadPassportState: a supplied value is cast, and a missing one
	/// becomes the type's default.
	/// </summary>
	internal static object ReadAandQSubjectSubType(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.AandQSubjectInfo.SubType)value, source);
		}
		return Read(default(NetMsg.AandQSubjectInfo.SubType), source);
	}

	/// <summary>
	/// Key 93 routes here for the ErrCode nested in ErrorMsg, which has key 92. If the supplied
	/// object is some other type, the cast throws InvalidCastException. Null takes the default
	/// branch instead.
	/// </summary>
	internal static object ReadErrorMsgErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.ErrorMsg.ErrCode)value, source);
		}
		return Read(default(NetMsg.ErrorMsg.ErrCode), source);
	}

	/// <summary>
	/// Reached through key 102, for the code type of the S2C reply at key 101. The check keeps a
	/// null value away from the unboxing cast.
	/// </summary>
	internal static object ReadAddConsigneeRealReturnCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)value, source);
		}
		return Read(default(NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode), source);
	}

	/// <summary>
	/// Serves key 105. It mirrors ReadAddConsigneeRealReturnCode, but for the Virtual reply at key
	/// 104, so the two must not be swapped in the switch.
	/// </summary>
	internal static object ReadAddConsigneeVirtualReturnCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)value, source);
		}
		return Read(default(NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode), source);
	}

	/// <summary>
	/// Key 108, for the ErrCode of MsgAnswerAandQSubjectS2C at key 107. Both paths call the same
	/// Read overload, so the only difference between them is the starting value.
	/// </summary>
	internal static object ReadAnswerAandQErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgAnswerAandQSubjectS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 111, for the ErrCode of the survey-answer reply at key 110. Leaving out the null branch
	/// would make a null value throw on the cast.
	/// </summary>
	internal static object ReadAnswerSurveyErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgAnswerSurveySubjectS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgAnswerSurveySubjectS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 116, for the ErrCode of MsgClearLogonLockS2C at key 115. It uses the same
	/// cast-or-default pattern as the helpers above.
	/// </summary>
	internal static object ReadClearLogonLockErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgClearLogonLockS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgClearLogonLockS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 119, for the ErrCode of MsgCompleteShareTaskS2C at key 118. The default branch passes
	/// the type's zero value to Read.
	/// </summary>
	internal static object ReadCompleteShareTaskErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgCompleteShareTaskS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgCompleteShareTaskS2C.ErrCode), source);
	}

	/// <summary>
	/// MsgDialogBox at key 120 has two nested types, DialogType at key 121 and OptType at key 122.
	/// This helper serves key 121.
	/// </summary>
	internal static object ReadDialogType(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgDialogBox.DialogType)value, source);
		}
		return Read(default(NetMsg.MsgDialogBox.DialogType), source);
	}

	/// <summary>
	/// Serves key 122. It is kept apart from ReadDialogType because each nested type needs its own
	/// cast to select its own Read overload.
	/// </summary>
	internal static object ReadDialogOptType(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgDialogBox.OptType)value, source);
		}
		return Read(default(NetMsg.MsgDialogBox.OptType), source);
	}

	/// <summary>
	/// Key 125, for the returnCode of MsgExchangeIntegralItemS2C at key 124. The lowercase type
	/// name is used exactly as declared.
	/// </summary>
	internal static object ReadExchangeIntegralItemReturnCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgExchangeIntegralItemS2C.returnCode)value, source);
		}
		return Read(default(NetMsg.MsgExchangeIntegralItemS2C.returnCode), source);
	}

	/// <summary>
	/// Key 128, for the ErrCode of MsgGetTaskAwardS2C at key 127. A missing value becomes default
	/// before the read.
	/// </summary>
	internal static object ReadGetTaskAwardErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgGetTaskAwardS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgGetTaskAwardS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 132, for RET_CODE nested in MsgIntegralLotteryS2C at key 131. It follows the same null
	/// guard as the others despite the different naming style.
	/// </summary>
	internal static object ReadIntegralLotteryRetCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgIntegralLotteryS2C.RET_CODE)value, source);
		}
		return Read(default(NetMsg.MsgIntegralLotteryS2C.RET_CODE), source);
	}

	/// <summary>
	/// Key 135, for the ReturnCode of MsgLockGameS2C at key 134.
	/// </summary>
	internal static object ReadLockGameReturnCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgLockGameS2C.ReturnCode)value, source);
		}
		return Read(default(NetMsg.MsgLockGameS2C.ReturnCode), source);
	}

	/// <summary>
	/// Key 137. MsgLoginChestS2C at key 136 has no C2S partner in the switch, so this helper key
	/// comes straight after the reply.
	/// </summary>
	internal static object ReadLoginChestErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgLoginChestS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgLoginChestS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 140, for the returnCode of the Modify real-consignee reply at key 139. It is the
	/// counterpart of ReadAddConsigneeRealReturnCode.
	/// </summary>
	internal static object ReadModifyConsigneeRealReturnCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode)value, source);
		}
		return Read(default(NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode), source);
	}

	/// <summary>
	/// Key 143, for the returnCode of the Modify virtual-consignee reply at key 142.
	/// </summary>
	internal static object ReadModifyConsigneeVirtualReturnCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode)value, source);
		}
		return Read(default(NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode), source);
	}

	/// <summary>
	/// Key 149, for the ErrCode of MsgOpenChestS2C at key 148.
	/// </summary>
	internal static object ReadOpenChestErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgOpenChestS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgOpenChestS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 153, for the ErrCode of MsgPassportExamS2C at key 152.
	/// </summary>
	internal static object ReadPassportExamErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgPassportExamS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgPassportExamS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 156, for the ErrCode of MsgQueryAandQSubjectS2C at key 155. This is a different ErrCode
	/// type from the one at key 108, even though the name is the same.
	/// </summary>
	internal static object ReadQueryAandQErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgQueryAandQSubjectS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgQueryAandQSubjectS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 159, for the ReturnCode of MsgQueryAuthTokenS2C at key 158.
	/// </summary>
	internal static object ReadQueryAuthTokenReturnCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgQueryAuthTokenS2C.ReturnCode)value, source);
		}
		return Read(default(NetMsg.MsgQueryAuthTokenS2C.ReturnCode), source);
	}

	/// <summary>
	/// Key 162, for the ErrCode of MsgQueryChestS2C at key 161.
	/// </summary>
	internal static object ReadQueryChestErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgQueryChestS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgQueryChestS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 165, for the ErrCode of the finished share-task query reply at key 164.
	/// </summary>
	internal static object ReadQueryFinishedShareTaskErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 174, for LockStatus nested in MsgQueryLockStatusS2C at key 173. Unlike most helpers
	/// here, its type is not named as an error or return code, but the guard works the same way.
	/// </summary>
	internal static object ReadLockStatus(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgQueryLockStatusS2C.LockStatus)value, source);
		}
		return Read(default(NetMsg.MsgQueryLockStatusS2C.LockStatus), source);
	}

	/// <summary>
	/// Key 181, for the ErrCode of MsgQueryShareTaskInfoS2C at key 180.
	/// </summary>
	internal static object ReadQueryShareTaskErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgQueryShareTaskInfoS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgQueryShareTaskInfoS2C.ErrCode), source);
	}

	/// <summary>
	/// Key 184, for the ErrCode of MsgQuerySurveySubjectS2C at key 183. A new nested type would
	/// need a helper of this same shape plus its own case in Deserialize.
	/// </summary>
	internal static object ReadQuerySurveyErrCode(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((NetMsg.MsgQuerySurveySubjectS2C.ErrCode)value, source);
		}
		return Read(default(NetMsg.MsgQuerySurveySubjectS2C.ErrCode), source);
	}
}
