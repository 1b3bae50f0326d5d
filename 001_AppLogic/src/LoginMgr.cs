/*
 * Empty abstract class marked Obsolete, with no members; LogicMgr_Windows derives from it.
 */
using System;

using ProtoBuf;

using CppInterface;
using Network.StructMsg;
using GameLogic.LogicObj;

using Network;
using CppMsg;

using AppLogic;

using GameLogic;

using Data;
using GameLogic.GameMain;
using GameLogic.Market;

[Obsolete]
public abstract class LoginMgr
{
    
}
