using System;

using ProtoBuf;
using ProtoBufData;

using CppInterface;
using Network.StructMsg;
using GameLogic.LogicObj;

using Network;
using CppMsg;

using AppLogic;

using GameLogic;

using Data;
using Data.ActiveCode;
using GameLogic.GameMain;
using AppLogic.Libao;
using AppLogic.YellowVip;
using Data.AccountVerify;
using Data.ErrorLog;
using GameLogic.Market;
using Game.MarkReward;
using DevUtils;

/// <summary>
/// Marked obsolete and has no members. LogicMgr_Windows still derives from it, so removing it means
/// removing that class too.
/// </summary>
[Obsolete]
public abstract class LoginMgr
{
    
}
