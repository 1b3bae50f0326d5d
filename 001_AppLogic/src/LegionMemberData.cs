/*
 * Plain record of a legion member's name, level, rank and BP.
 */
using UnityEngine;

public class LegionMemberData
{
    public string sName;
    public int iLevel;
    public string sRank;
    public int iBP;
}
