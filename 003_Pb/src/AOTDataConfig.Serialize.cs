public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Picks one concrete type from the integer key, casts the boxed value to that type, and passes
  /// it with the same writer to the Write overload for that type. This method writes nothing to
  /// dest itself. protobuf-net's TypeModel calls this override with a key and a value that must
  /// refer to the same type, because the cast in the chosen case is the only check made here. Keys
  /// 0 to 213 are all handled, with no gaps.
  /// </summary>
  protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
  {
    // The switch is the only link between a key and a type. The cast in each case decides which
    // Write overload is bound at compile time, so renumbering or swapping cases changes what a key
    // writes without any build error. A value that cannot be cast to its case's type throws at the
    // cast, before that case's Write call runs.
    switch (key)
    {
      // Keys 0 to 59, sixty in all, belong to the CppMsg types. For example, key 0 with a
      // CppMsgAction2 instance is cast to that type, handed to the CppMsgAction2 overload, and
      // then the method returns.
      case 0:
      {
      
        Write((CppMsg.CppMsgAction2)value, dest);
        // Each case returns straight after its single Write call, so exactly one overload runs per
        // call. C# would also reject letting control fall into the next case label.
        return;
      
      }
      
      case 1:
      {
      
        // Key 1 binds CppMsgBattleLevAttrib. The key alone selects the overload, so passing a
        // value of another CppMsg type with this key throws at the cast rather than being written
        // under the wrong layout.
        Write((CppMsg.CppMsgBattleLevAttrib)value, dest);
        return;
      
      }
      
      case 2:
      {
      
        // Keys 2 and 3 are separate types whose names differ only by the Ex suffix. Each has its
        // own overload, so a value must come with exactly its own key.
        Write((CppMsg.CppMsgBattleLevList_t)value, dest);
        return;
      
      }
      
      case 3:
      {
      
        Write((CppMsg.CppMsgBattleLevListEx_t)value, dest);
        return;
      
      }
      
      case 4:
      {
      
        Write((CppMsg.CppMsgConnect)value, dest);
        return;
      
      }
      
      case 5:
      {
      
        Write((CppMsg.CppMsgContactPerson)value, dest);
        return;
      
      }
      
      case 6:
      {
      
        Write((CppMsg.CppMsgContactPersonInfo)value, dest);
        return;
      
      }
      
      case 7:
      {
      
        // Trace for key 7: value is cast to CppMsgDataArray, the cast selects the CppMsgDataArray
        // overload at compile time, and dest receives whatever that overload writes.
        Write((CppMsg.CppMsgDataArray)value, dest);
        return;
      
      }
      
      case 8:
      {
      
        Write((CppMsg.CppMsgEudemonAttrib)value, dest);
        return;
      
      }
      
      case 9:
      {
      
        Write((CppMsg.CppMsgEudInfo_ST)value, dest);
        return;
      
      }
      
      case 10:
      {
      
        Write((CppMsg.CppMsgEudPackage)value, dest);
        return;
      
      }
      
      case 11:
      {
      
        Write((CppMsg.CppMsgFamily)value, dest);
        return;
      
      }
      
      case 12:
      {
      
        Write((CppMsg.CppMsgFamilyAttrInfo)value, dest);
        return;
      
      }
      
      case 13:
      {
      
        Write((CppMsg.CppMsgFriend)value, dest);
        return;
      
      }
      
      case 14:
      {
      
        Write((CppMsg.CppMsgFriendInfo)value, dest);
        return;
      
      }
      
      case 15:
      {
      
        Write((CppMsg.CppMsgGuiEvent)value, dest);
        return;
      
      }
      
      case 16:
      {
      
        Write((CppMsg.CppMsgIntInfo)value, dest);
        return;
      
      }
      
      case 17:
      {
      
        // Trace for key 17: value is cast to CppMsgItem, which binds Write(CppMsgItem,
        // ProtoWriter). Sending a CppMsgItemInfo value with key 17 throws at this cast, because
        // that type has its own key 19.
        Write((CppMsg.CppMsgItem)value, dest);
        return;
      
      }
      
      case 18:
      {
      
        Write((CppMsg.CppMsgItemAttrib)value, dest);
        return;
      
      }
      
      case 19:
      {
      
        Write((CppMsg.CppMsgItemInfo)value, dest);
        return;
      
      }
      
      case 20:
      {
      
        // Keys 19 and 20 are distinct types even though one name extends the other. Sending an Ex
        // value under key 19 would fail or bind the wrong overload, depending on the cast.
        Write((CppMsg.CppMsgItemInfoEx)value, dest);
        return;
      
      }
      
      case 21:
      {
      
        Write((CppMsg.CppMsgKeyBytesPair)value, dest);
        return;
      
      }
      
      case 22:
      {
      
        Write((CppMsg.CppMsgKeyValuePair)value, dest);
        return;
      
      }
      
      case 23:
      {
      
        Write((CppMsg.CppMsgKeyValuePairInfos)value, dest);
        return;
      
      }
      
      case 24:
      {
      
        Write((CppMsg.CppMsgKickOff)value, dest);
        return;
      
      }
      
      case 25:
      {
      
        Write((CppMsg.CppMsgLoadScene)value, dest);
        return;
      
      }
      
      case 26:
      {
      
        Write((CppMsg.CppMsgMessageList)value, dest);
        return;
      
      }
      
      case 27:
      {
      
        // CppMsgMessageList_Message_t has its own key, 27, next to key 26 for CppMsgMessageList. A
        // value of this type must be written under 27.
        Write((CppMsg.CppMsgMessageList_Message_t)value, dest);
        return;
      
      }
      
      case 28:
      {
      
        Write((CppMsg.CppMsgMsgAction)value, dest);
        return;
      
      }
      
      case 29:
      {
      
        Write((CppMsg.CppMsgName)value, dest);
        return;
      
      }
      
      case 30:
      {
      
        Write((CppMsg.CppMsgOfficialEud)value, dest);
        return;
      
      }
      
      case 31:
      {
      
        Write((CppMsg.CppMsgPackage)value, dest);
        return;
      
      }
      
      case 32:
      {
      
        Write((CppMsg.CppMsgPartner)value, dest);
        return;
      
      }
      
      case 33:
      {
      
        Write((CppMsg.CppMsgPartnerInfo_t)value, dest);
        return;
      
      }
      
      case 34:
      {
      
        Write((CppMsg.CppMsgPassportInfo)value, dest);
        return;
      
      }
      
      case 35:
      {
      
        // Key 35 is a type nested inside CppMsgPassportInfo and is keyed apart from the outer
        // type's key 34. A nested value sent with 34 fails at that case's cast, and an outer value
        // sent with 35 fails here.
        Write((CppMsg.CppMsgPassportInfo.PassportState)value, dest);
        return;
      
      }
      
      case 36:
      {
      
        Write((CppMsg.CppMsgPassportInfoList)value, dest);
        return;
      
      }
      
      case 37:
      {
      
        Write((CppMsg.CppMsgPlayer)value, dest);
        return;
      
      }
      
      case 38:
      {
      
        Write((CppMsg.CppMsgQueryBuiFriend)value, dest);
        return;
      
      }
      
      case 39:
      {
      
        Write((CppMsg.CppMsgQueryInfo)value, dest);
        return;
      
      }
      
      case 40:
      {
      
        Write((CppMsg.CppMsgResumePlayer)value, dest);
        return;
      
      }
      
      case 41:
      {
      
        Write((CppMsg.CppMsgRoleSelect)value, dest);
        return;
      
      }
      
      case 42:
      {
      
        Write((CppMsg.CppMsgSchoolMember)value, dest);
        return;
      
      }
      
      case 43:
      {
      
        Write((CppMsg.CppMsgServerInfo)value, dest);
        return;
      
      }
      
      case 44:
      {
      
        // Keys 44 to 50 are the CppMsgST_ types, which form a separate group from the similarly
        // named types elsewhere in the block. For example, CppMsgST_ITEMATTRIB at 45 and
        // CppMsgItemAttrib at 18 are different casts and different overloads.
        Write((CppMsg.CppMsgST_EudemonAttribInfo)value, dest);
        return;
      
      }
      
      case 45:
      {
      
        Write((CppMsg.CppMsgST_ITEMATTRIB)value, dest);
        return;
      
      }
      
      case 46:
      {
      
        Write((CppMsg.CppMsgST_MEMBERINFO)value, dest);
        return;
      
      }
      
      case 47:
      {
      
        Write((CppMsg.CppMsgST_MsgPackageEudInfo)value, dest);
        return;
      
      }
      
      case 48:
      {
      
        Write((CppMsg.CppMsgST_MsgPackageItemInfo)value, dest);
        return;
      
      }
      
      case 49:
      {
      
        Write((CppMsg.CppMsgST_SYNPROFFERATTRIB)value, dest);
        return;
      
      }
      
      case 50:
      {
      
        Write((CppMsg.CppMsgST_UserAttribStruct)value, dest);
        return;
      
      }
      
      case 51:
      {
      
        Write((CppMsg.CppMsgStrInfo)value, dest);
        return;
      
      }
      
      case 52:
      {
      
        Write((CppMsg.CppMsgSupremeVipInfo)value, dest);
        return;
      
      }
      
      case 53:
      {
      
        Write((CppMsg.CppMsgSyndicate)value, dest);
        return;
      
      }
      
      case 54:
      {
      
        Write((CppMsg.CppMsgSyndicateAttributeInfo)value, dest);
        return;
      
      }
      
      case 55:
      {
      
        Write((CppMsg.CppMsgSynMemberInfo)value, dest);
        return;
      
      }
      
      case 56:
      {
      
        Write((CppMsg.CppMsgSynProfferAttrib)value, dest);
        return;
      
      }
      
      case 57:
      {
      
        Write((CppMsg.CppMsgTalk)value, dest);
        return;
      
      }
      
      case 58:
      {
      
        Write((CppMsg.CppMsgUserAttrib)value, dest);
        return;
      
      }
      
      case 59:
      {
      
        // Key 59 is the last CppMsg key. The next case starts a new namespace, so a new CppMsg
        // type placed here would force every later key to shift by one.
        Write((CppMsg.CppMsgUserInfo)value, dest);
        return;
      
      }
      
      case 60:
      {
      
        // Keys 60 to 89, thirty in all, belong to the DataConfig types. Most come in pairs: an
        // element type on an even key, then its Array type on the next odd key, as with AppItem at
        // 60 and AppItemArray at 61.
        Write((DataConfig.AppItem)value, dest);
        return;
      
      }
      
      case 61:
      {
      
        // The Array type has a key of its own, 61, and its own overload. Writing an AppItemArray
        // under key 60 would fail at the AppItem cast instead of writing each element.
        Write((DataConfig.AppItemArray)value, dest);
        return;
      
      }
      
      case 62:
      {
      
        Write((DataConfig.Audio)value, dest);
        return;
      
      }
      
      case 63:
      {
      
        Write((DataConfig.AudioArray)value, dest);
        return;
      
      }
      
      case 64:
      {
      
        Write((DataConfig.CommonConfig)value, dest);
        return;
      
      }
      
      case 65:
      {
      
        Write((DataConfig.CommonConfigArray)value, dest);
        return;
      
      }
      
      case 66:
      {
      
        Write((DataConfig.GameMainCharacterPositionConfig)value, dest);
        return;
      
      }
      
      case 67:
      {
      
        Write((DataConfig.GameMainCharacterPositionConfigArray)value, dest);
        return;
      
      }
      
      case 68:
      {
      
        Write((DataConfig.Item)value, dest);
        return;
      
      }
      
      case 69:
      {
      
        Write((DataConfig.ItemArray)value, dest);
        return;
      
      }
      
      case 70:
      {
      
        // The even and odd pairing still holds here: ItemType is at 70 and ItemTypeArray at 71. It
        // follows Item at 68 and ItemArray at 69 rather than nesting inside them.
        Write((DataConfig.ItemType)value, dest);
        return;
      
      }
      
      case 71:
      {
      
        Write((DataConfig.ItemTypeArray)value, dest);
        return;
      
      }
      
      case 72:
      {
      
        Write((DataConfig.LotteryMap)value, dest);
        return;
      
      }
      
      case 73:
      {
      
        Write((DataConfig.LotteryMapArray)value, dest);
        return;
      
      }
      
      case 74:
      {
      
        Write((DataConfig.ProfessionalName)value, dest);
        return;
      
      }
      
      case 75:
      {
      
        Write((DataConfig.ProfessionalNameArray)value, dest);
        return;
      
      }
      
      case 76:
      {
      
        Write((DataConfig.SafetyCheckItemDef)value, dest);
        return;
      
      }
      
      case 77:
      {
      
        Write((DataConfig.SafetyCheckItemDefArray)value, dest);
        return;
      
      }
      
      case 78:
      {
      
        Write((DataConfig.Scene)value, dest);
        return;
      
      }
      
      case 79:
      {
      
        Write((DataConfig.SceneArray)value, dest);
        return;
      
      }
      
      case 80:
      {
      
        Write((DataConfig.ScoreMallItemDef)value, dest);
        return;
      
      }
      
      case 81:
      {
      
        Write((DataConfig.ScoreMallItemDefArray)value, dest);
        return;
      
      }
      
      case 82:
      {
      
        Write((DataConfig.StrDef)value, dest);
        return;
      
      }
      
      case 83:
      {
      
        Write((DataConfig.StrDefArray)value, dest);
        return;
      
      }
      
      case 84:
      {
      
        Write((DataConfig.SynRankDef)value, dest);
        return;
      
      }
      
      case 85:
      {
      
        Write((DataConfig.SynRankDefArray)value, dest);
        return;
      
      }
      
      case 86:
      {
      
        // The pairing breaks at the end of the DataConfig block. TaskImformation is 86 and
        // TaskImformation_Share is 87, then both Array types follow at 88 and 89.
        Write((DataConfig.TaskImformation)value, dest);
        return;
      
      }
      
      case 87:
      {
      
        Write((DataConfig.TaskImformation_Share)value, dest);
        return;
      
      }
      
      case 88:
      {
      
        // Key 88 is the array of TaskImformation_Share, not of TaskImformation. The array of the
        // outer type comes after it, at 89.
        Write((DataConfig.TaskImformation_ShareArray)value, dest);
        return;
      
      }
      
      case 89:
      {
      
        // Key 89 closes the DataConfig block. Keys from 90 onward switch to the NetMsg namespace.
        Write((DataConfig.TaskImformationArray)value, dest);
        return;
      
      }
      
      case 90:
      {
      
        // Keys 90 to 213, one hundred twenty-four in all, belong to the NetMsg types. A type
        // nested inside another gets the key right after its containing type, as SubType at 91
        // follows AandQSubjectInfo at 90.
        Write((NetMsg.AandQSubjectInfo)value, dest);
        return;
      
      }
      
      case 91:
      {
      
        // Key 91 is the nested SubType of AandQSubjectInfo. NetMsg.SurveySubjectInfo.SubType at
        // 213 has the same simple name but is a different type with a different cast.
        Write((NetMsg.AandQSubjectInfo.SubType)value, dest);
        return;
      
      }
      
      case 92:
      {
      
        Write((NetMsg.ErrorMsg)value, dest);
        return;
      
      }
      
      case 93:
      {
      
        // The nested ErrCode under ErrorMsg gets 93, after the outer type's 92. Other nested
        // ErrCode types further down, such as the one at 108, are distinct types with their own
        // keys.
        Write((NetMsg.ErrorMsg.ErrCode)value, dest);
        return;
      
      }
      
      case 94:
      {
      
        Write((NetMsg.IntegralConsigneeReal)value, dest);
        return;
      
      }
      
      case 95:
      {
      
        Write((NetMsg.IntegralConsigneeVirtual)value, dest);
        return;
      
      }
      
      case 96:
      {
      
        Write((NetMsg.IntegralMapInfo)value, dest);
        return;
      
      }
      
      case 97:
      {
      
        Write((NetMsg.IntegralShopItem)value, dest);
        return;
      
      }
      
      case 98:
      {
      
        Write((NetMsg.LoginRecord)value, dest);
        return;
      
      }
      
      case 99:
      {
      
        Write((NetMsg.MsgAandQTaskSubmitS2C)value, dest);
        return;
      
      }
      
      case 100:
      {
      
        Write((NetMsg.MsgAddIntegralConsigneeRealC2S)value, dest);
        return;
      
      }
      
      case 101:
      {
      
        Write((NetMsg.MsgAddIntegralConsigneeRealS2C)value, dest);
        return;
      
      }
      
      case 102:
      {
      
        // Key 102 is the returnCode nested in MsgAddIntegralConsigneeRealS2C. It is separate from
        // the returnCode at 105 nested in the Virtual reply, so each nested value must use the key
        // of its own outer type.
        Write((NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)value, dest);
        return;
      
      }
      
      case 103:
      {
      
        Write((NetMsg.MsgAddIntegralConsigneeVirtualC2S)value, dest);
        return;
      
      }
      
      case 104:
      {
      
        Write((NetMsg.MsgAddIntegralConsigneeVirtualS2C)value, dest);
        return;
      
      }
      
      case 105:
      {
      
        Write((NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)value, dest);
        return;
      
      }
      
      case 106:
      {
      
        Write((NetMsg.MsgAnswerAandQSubjectC2S)value, dest);
        return;
      
      }
      
      case 107:
      {
      
        Write((NetMsg.MsgAnswerAandQSubjectS2C)value, dest);
        return;
      
      }
      
      case 108:
      {
      
        // The ErrCode at 108 belongs to MsgAnswerAandQSubjectS2C only. The ErrCode nested in
        // MsgAnswerSurveySubjectS2C uses 111, and the two cannot be swapped.
        Write((NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 109:
      {
      
        Write((NetMsg.MsgAnswerSurveySubjectC2S)value, dest);
        return;
      
      }
      
      case 110:
      {
      
        Write((NetMsg.MsgAnswerSurveySubjectS2C)value, dest);
        return;
      
      }
      
      case 111:
      {
      
        Write((NetMsg.MsgAnswerSurveySubjectS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 112:
      {
      
        Write((NetMsg.MsgCancelResetAuthTokenC2S)value, dest);
        return;
      
      }
      
      case 113:
      {
      
        Write((NetMsg.MsgChestInfo)value, dest);
        return;
      
      }
      
      case 114:
      {
      
        Write((NetMsg.MsgClearLogonLockC2S)value, dest);
        return;
      
      }
      
      case 115:
      {
      
        Write((NetMsg.MsgClearLogonLockS2C)value, dest);
        return;
      
      }
      
      case 116:
      {
      
        Write((NetMsg.MsgClearLogonLockS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 117:
      {
      
        Write((NetMsg.MsgCompleteShareTaskC2S)value, dest);
        return;
      
      }
      
      case 118:
      {
      
        Write((NetMsg.MsgCompleteShareTaskS2C)value, dest);
        return;
      
      }
      
      case 119:
      {
      
        Write((NetMsg.MsgCompleteShareTaskS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 120:
      {
      
        Write((NetMsg.MsgDialogBox)value, dest);
        return;
      
      }
      
      case 121:
      {
      
        // MsgDialogBox at 120 holds two nested types, DialogType at 121 and OptType at 122. Both
        // get consecutive keys straight after the outer type.
        Write((NetMsg.MsgDialogBox.DialogType)value, dest);
        return;
      
      }
      
      case 122:
      {
      
        // Key 122 is the second nested type of MsgDialogBox. Giving it 121 would bind the
        // DialogType cast and fail for an OptType value.
        Write((NetMsg.MsgDialogBox.OptType)value, dest);
        return;
      
      }
      
      case 123:
      {
      
        Write((NetMsg.MsgExchangeIntegralItemC2S)value, dest);
        return;
      
      }
      
      case 124:
      {
      
        Write((NetMsg.MsgExchangeIntegralItemS2C)value, dest);
        return;
      
      }
      
      case 125:
      {
      
        Write((NetMsg.MsgExchangeIntegralItemS2C.returnCode)value, dest);
        return;
      
      }
      
      case 126:
      {
      
        Write((NetMsg.MsgGetTaskAwardC2S)value, dest);
        return;
      
      }
      
      case 127:
      {
      
        Write((NetMsg.MsgGetTaskAwardS2C)value, dest);
        return;
      
      }
      
      case 128:
      {
      
        Write((NetMsg.MsgGetTaskAwardS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 129:
      {
      
        Write((NetMsg.MsgIntegralChange)value, dest);
        return;
      
      }
      
      case 130:
      {
      
        Write((NetMsg.MsgIntegralLotteryC2S)value, dest);
        return;
      
      }
      
      case 131:
      {
      
        Write((NetMsg.MsgIntegralLotteryS2C)value, dest);
        return;
      
      }
      
      case 132:
      {
      
        // Here the nested type is named RET_CODE rather than ErrCode or returnCode. The key, 132,
        // is what selects it, not the nested name.
        Write((NetMsg.MsgIntegralLotteryS2C.RET_CODE)value, dest);
        return;
      
      }
      
      case 133:
      {
      
        Write((NetMsg.MsgLockGameC2S)value, dest);
        return;
      
      }
      
      case 134:
      {
      
        Write((NetMsg.MsgLockGameS2C)value, dest);
        return;
      
      }
      
      case 135:
      {
      
        // The nested ReturnCode at 135 belongs to MsgLockGameS2C. Another nested ReturnCode, under
        // MsgUnlockGameS2C, uses 205.
        Write((NetMsg.MsgLockGameS2C.ReturnCode)value, dest);
        return;
      
      }
      
      case 136:
      {
      
        Write((NetMsg.MsgLoginChestS2C)value, dest);
        return;
      
      }
      
      case 137:
      {
      
        Write((NetMsg.MsgLoginChestS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 138:
      {
      
        Write((NetMsg.MsgModifyIntegralConsigneeRealC2S)value, dest);
        return;
      
      }
      
      case 139:
      {
      
        Write((NetMsg.MsgModifyIntegralConsigneeRealS2C)value, dest);
        return;
      
      }
      
      case 140:
      {
      
        Write((NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode)value, dest);
        return;
      
      }
      
      case 141:
      {
      
        Write((NetMsg.MsgModifyIntegralConsigneeVirtualC2S)value, dest);
        return;
      
      }
      
      case 142:
      {
      
        Write((NetMsg.MsgModifyIntegralConsigneeVirtualS2C)value, dest);
        return;
      
      }
      
      case 143:
      {
      
        Write((NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode)value, dest);
        return;
      
      }
      
      case 144:
      {
      
        Write((NetMsg.MsgNewNotifyS2C)value, dest);
        return;
      
      }
      
      case 145:
      {
      
        Write((NetMsg.MsgNotifysInfoC2S)value, dest);
        return;
      
      }
      
      case 146:
      {
      
        Write((NetMsg.MsgNotifysInfoS2C)value, dest);
        return;
      
      }
      
      case 147:
      {
      
        Write((NetMsg.MsgOpenChestC2S)value, dest);
        return;
      
      }
      
      case 148:
      {
      
        Write((NetMsg.MsgOpenChestS2C)value, dest);
        return;
      
      }
      
      case 149:
      {
      
        Write((NetMsg.MsgOpenChestS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 150:
      {
      
        Write((NetMsg.MsgOpenTaskPannelC2S)value, dest);
        return;
      
      }
      
      case 151:
      {
      
        Write((NetMsg.MsgPassportExamC2S)value, dest);
        return;
      
      }
      
      case 152:
      {
      
        Write((NetMsg.MsgPassportExamS2C)value, dest);
        return;
      
      }
      
      case 153:
      {
      
        Write((NetMsg.MsgPassportExamS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 154:
      {
      
        Write((NetMsg.MsgQueryAandQSubjectC2S)value, dest);
        return;
      
      }
      
      case 155:
      {
      
        Write((NetMsg.MsgQueryAandQSubjectS2C)value, dest);
        return;
      
      }
      
      case 156:
      {
      
        Write((NetMsg.MsgQueryAandQSubjectS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 157:
      {
      
        Write((NetMsg.MsgQueryAuthTokenC2S)value, dest);
        return;
      
      }
      
      case 158:
      {
      
        Write((NetMsg.MsgQueryAuthTokenS2C)value, dest);
        return;
      
      }
      
      case 159:
      {
      
        // Key 159 is the ReturnCode nested in MsgQueryAuthTokenS2C, directly after the outer reply
        // at 158.
        Write((NetMsg.MsgQueryAuthTokenS2C.ReturnCode)value, dest);
        return;
      
      }
      
      case 160:
      {
      
        Write((NetMsg.MsgQueryChestC2S)value, dest);
        return;
      
      }
      
      case 161:
      {
      
        Write((NetMsg.MsgQueryChestS2C)value, dest);
        return;
      
      }
      
      case 162:
      {
      
        Write((NetMsg.MsgQueryChestS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 163:
      {
      
        Write((NetMsg.MsgQueryFinishedShareTaskInfoC2S)value, dest);
        return;
      
      }
      
      case 164:
      {
      
        Write((NetMsg.MsgQueryFinishedShareTaskInfoS2C)value, dest);
        return;
      
      }
      
      case 165:
      {
      
        Write((NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 166:
      {
      
        // Keys 166 and 167 are single types with no nested type after them. The next nested type
        // appears at 174.
        Write((NetMsg.MsgQueryIntegralConsigneeReal)value, dest);
        return;
      
      }
      
      case 167:
      {
      
        Write((NetMsg.MsgQueryIntegralConsigneeVirtual)value, dest);
        return;
      
      }
      
      case 168:
      {
      
        Write((NetMsg.MsgQueryIntegralMapInfoC2S)value, dest);
        return;
      
      }
      
      case 169:
      {
      
        Write((NetMsg.MsgQueryIntegralMapInfoS2C)value, dest);
        return;
      
      }
      
      case 170:
      {
      
        Write((NetMsg.MsgQueryIntegralShopItemC2S)value, dest);
        return;
      
      }
      
      case 171:
      {
      
        Write((NetMsg.MsgQueryIntegralShopItemS2C)value, dest);
        return;
      
      }
      
      case 172:
      {
      
        Write((NetMsg.MsgQueryLockStatusC2S)value, dest);
        return;
      
      }
      
      case 173:
      {
      
        Write((NetMsg.MsgQueryLockStatusS2C)value, dest);
        return;
      
      }
      
      case 174:
      {
      
        // Key 174 is LockStatus nested in MsgQueryLockStatusS2C, which is keyed 173. Unlike the
        // other nested types nearby, it is not named as an error or return code.
        Write((NetMsg.MsgQueryLockStatusS2C.LockStatus)value, dest);
        return;
      
      }
      
      case 175:
      {
      
        Write((NetMsg.MsgQueryLoginRecordC2S)value, dest);
        return;
      
      }
      
      case 176:
      {
      
        Write((NetMsg.MsgQueryLoginRecordS2C)value, dest);
        return;
      
      }
      
      case 177:
      {
      
        Write((NetMsg.MsgQueryRoleInfoC2S)value, dest);
        return;
      
      }
      
      case 178:
      {
      
        Write((NetMsg.MsgQueryRoleInfoS2C)value, dest);
        return;
      
      }
      
      case 179:
      {
      
        Write((NetMsg.MsgQueryShareTaskInfoC2S)value, dest);
        return;
      
      }
      
      case 180:
      {
      
        Write((NetMsg.MsgQueryShareTaskInfoS2C)value, dest);
        return;
      
      }
      
      case 181:
      {
      
        Write((NetMsg.MsgQueryShareTaskInfoS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 182:
      {
      
        Write((NetMsg.MsgQuerySurveySubjectC2S)value, dest);
        return;
      
      }
      
      case 183:
      {
      
        Write((NetMsg.MsgQuerySurveySubjectS2C)value, dest);
        return;
      
      }
      
      case 184:
      {
      
        Write((NetMsg.MsgQuerySurveySubjectS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 185:
      {
      
        Write((NetMsg.MsgQueryTaskC2S)value, dest);
        return;
      
      }
      
      case 186:
      {
      
        Write((NetMsg.MsgQueryTaskS2C)value, dest);
        return;
      
      }
      
      case 187:
      {
      
        Write((NetMsg.MsgRemoveTaskS2C)value, dest);
        return;
      
      }
      
      case 188:
      {
      
        Write((NetMsg.MsgResetAuthTokenS2C)value, dest);
        return;
      
      }
      
      case 189:
      {
      
        Write((NetMsg.MsgSecureNotifyS2C)value, dest);
        return;
      
      }
      
      case 190:
      {
      
        Write((NetMsg.MsgSetAuthTokenC2S)value, dest);
        return;
      
      }
      
      case 191:
      {
      
        Write((NetMsg.MsgSetLogonLockC2S)value, dest);
        return;
      
      }
      
      case 192:
      {
      
        Write((NetMsg.MsgSetLogonLockS2C)value, dest);
        return;
      
      }
      
      case 193:
      {
      
        Write((NetMsg.MsgSetLogonLockS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 194:
      {
      
        Write((NetMsg.MsgShareTaskSubmitS2C)value, dest);
        return;
      
      }
      
      case 195:
      {
      
        Write((NetMsg.MsgStartTaskC2S)value, dest);
        return;
      
      }
      
      case 196:
      {
      
        Write((NetMsg.MsgStartTaskS2C)value, dest);
        return;
      
      }
      
      case 197:
      {
      
        Write((NetMsg.MsgStartTaskS2C.ErrCode)value, dest);
        return;
      
      }
      
      case 198:
      {
      
        Write((NetMsg.MsgSurveyStepC2S)value, dest);
        return;
      
      }
      
      case 199:
      {
      
        Write((NetMsg.MsgSynDeviceInfo)value, dest);
        return;
      
      }
      
      case 200:
      {
      
        Write((NetMsg.MsgTaskInfo)value, dest);
        return;
      
      }
      
      case 201:
      {
      
        // Key 201 is State nested in MsgTaskInfo, which is keyed 200. A value of this type needs
        // key 201.
        Write((NetMsg.MsgTaskInfo.State)value, dest);
        return;
      
      }
      
      case 202:
      {
      
        Write((NetMsg.MsgTotalIntegral)value, dest);
        return;
      
      }
      
      case 203:
      {
      
        Write((NetMsg.MsgUnlockGameC2S)value, dest);
        return;
      
      }
      
      case 204:
      {
      
        Write((NetMsg.MsgUnlockGameS2C)value, dest);
        return;
      
      }
      
      case 205:
      {
      
        Write((NetMsg.MsgUnlockGameS2C.ReturnCode)value, dest);
        return;
      
      }
      
      case 206:
      {
      
        Write((NetMsg.MsgUpdateTaskInfoS2C)value, dest);
        return;
      
      }
      
      case 207:
      {
      
        Write((NetMsg.NotifyInfo)value, dest);
        return;
      
      }
      
      case 208:
      {
      
        // RecordType at 208 is a top-level NetMsg type, not nested inside LoginRecord at 98. It
        // therefore sits in name order among the other top-level types.
        Write((NetMsg.RecordType)value, dest);
        return;
      
      }
      
      case 209:
      {
      
        Write((NetMsg.SecureNotifyInfo)value, dest);
        return;
      
      }
      
      case 210:
      {
      
        Write((NetMsg.ShareTaskInfo)value, dest);
        return;
      
      }
      
      case 211:
      {
      
        Write((NetMsg.SurveySubjectAnswerInfo)value, dest);
        return;
      
      }
      
      case 212:
      {
      
        Write((NetMsg.SurveySubjectInfo)value, dest);
        return;
      
      }
      
      case 213:
      {
      
        // Key 213 is the highest key handled. A key above it, such as 214, reaches the default
        // branch instead of any Write call.
        Write((NetMsg.SurveySubjectInfo.SubType)value, dest);
        return;
      
      }
      
      default:
      {
      
        // Reached for any key outside 0 to 213, including negative keys. The method returns
        // without reading value or touching dest, so an unmapped key produces no output and no
        // exception here; for example, key 214 with any value writes zero bytes.
        return;
      
      }
      
    }
  }
}
