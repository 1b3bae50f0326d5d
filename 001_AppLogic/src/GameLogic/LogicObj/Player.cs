/*
 * Holds a player's id, name, face, sex and nobility rank as public fields, with no behaviour.
 */
using GameLogic.LogicObj;
using ProtoBuf;

namespace GameLogic.LogicObj
{
    public class Player
    {
        public uint m_id;
        public string m_PlayerName;
        public uint m_nFace;
        public uint m_nSex;             //性别！！
        public uint m_ucNobilityRank;
    }
}
