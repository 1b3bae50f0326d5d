/*
 * Holds two static wide flag values built from 64-bit hex words: a 128-bit user-status value and a
 * 256-bit keep-effect value.
 */
using System;

namespace GameLogic.LogicObj
{
    public class Role
    {
        /////////////////////////////////////////////////////
        /// 不能修改的
        /////////////////////////////////////////////////////

        public static Int128 USERSTATUS_WEALTH_FREEZE = new Int128(0x0000000400000000, 0x0000000000000000);		//冻结财产   	牧师光耀技能 //用于财富冻结标记
        public static Int256 KEEPEFFECT_GM_HIDDEN = new Int256(0x0000000000000000, 0x0000000000002000, 0x0000000000000000, 0x0000000000000000);//GM隐身			管理员隐身效果
    }
}
