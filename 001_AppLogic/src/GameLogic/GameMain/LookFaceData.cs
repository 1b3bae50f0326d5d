/*
 * Keeps a static map from player name to a look-face value, shared by the social lists that record
 * one per name.
 */
using System.Collections.Generic;
namespace GameLogic.GameMain
{
    public class LookFaceData
    {
        public static Dictionary<string, uint> dicLookface = new Dictionary<string, uint>();

        public static bool SetValueByName(string name, uint value)
        {
            bool bR = false;
            // Only the first non-zero value for a name is stored; later calls for that name change
            // nothing and return false.
            if (!dicLookface.ContainsKey(name) && value > 0)
            {
                dicLookface[name] = value;
                bR = true;
            }
            return bR;
        }

        public static uint GetValueByName(string sname)
        {
            uint iReturn = 0;
            dicLookface.TryGetValue(sname,out iReturn);
            return iReturn;
        }

        public static void Clear()
        {
            dicLookface.Clear();
        }
    }
}
