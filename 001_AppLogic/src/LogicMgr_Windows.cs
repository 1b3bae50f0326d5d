/*
 * Empty class marked Obsolete that derives from LoginMgr and adds no members.
 */
using System;

using CppMsg;
using CppInterface;

using Network.StructMsg;
using GameLogic.LogicObj;

using ProtoBuf;

using UnityEngine;

using Network;

using GameLogic;
using Data;
using AppLogic;

[Obsolete]
public class LogicMgr_Windows : LoginMgr
{

}
