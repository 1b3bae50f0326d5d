/*
 * Groups shared enums for scene, object, link and faction types. SceneType places the client type
 * at -1 and counts up from 0 for the rest, while ObjType fixes each value explicitly.
 */
using UnityEngine;

public class GameGlobalDefine
{
    public enum SceneType:int
    {
        ScenetypeClient = -1,       //特殊地图类型，一般为专门的客户端演示
        ScenetypeMaincity = 0,		//简单的主城,无pvp，所有角色可在主城存档，进入后随机出生
        ScenetypeWildcity,			//复杂的野城,有pvp，可在野城存档，进入后复活
        ScenetypeCopyscene,	        //简单的副本，无pvp，可存档，进入后复活
        SceneTypeNum
    }
    public enum ObjType: int
    {
        Obj = 0,
        ObjRole = 1,
        ObjPlayer = 2,
        ObjHero = 3,
        ObjNpc = 4,
        ObjPet = 5,
        ObjMonster = 6,
    };
    public enum LinkType
    {
        Invalid = 0,
        Item,
        MoveTo,
        PlayerInfo,
        Booth,
        /// <summary>
        /// Pet has the same value as Item, so the two compare equal and cannot be told apart at run
        /// time.
        /// </summary>
        Pet = Item,
    }
    public enum FactionType : int
    { 
        None,
        Left,//正
        Right, //反
    }
}
