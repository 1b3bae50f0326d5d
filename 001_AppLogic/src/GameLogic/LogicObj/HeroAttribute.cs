/*
 * Holds the hero's guild contribution counters and a wide status bitmask, plus the bit-set types
 * that store that mask. ReplaceStatus compares an incoming Int256 mask with the current one to
 * detect the wealth-freeze status being set or cleared. It keeps isAccountFreeze in step and then
 * stores the new mask. Int256 keeps its bits in 32-bit words with word 0 least significant, while
 * Int128 keeps two 64-bit halves. The mixed-width & and == operators truncate or widen so that
 * masks of different sizes can be tested against each other by content.
 */
using System;

namespace GameLogic.LogicObj
{
    public class HeroAttribute
    {
        // 贡献度
        public int nProfferMoney;           // 铜币
        public int nProfferBattle;          // 战功
        public int nProfferEudemon;         // 灵兽
        public int nProfferEuduation;       // 历练
        public int nProfferEmoney;          // 元宝
        public int nProfferBuild;           // 建设

        public Int256 n256Status; // 状态组合
        public bool isAccountFreeze;        // 帐户冻结

        /// <summary>
        /// Reset is reused here so that construction and a reset both start from an empty mask and
        /// an unfrozen account.
        /// </summary>
        public HeroAttribute()
        {
            Reset();
        }
        /// <summary>
        /// Only the status mask and freeze flag are cleared; the nProffer* counters keep their
        /// values.
        /// </summary>
        public void Reset()
        {
            n256Status = new Int256();
            isAccountFreeze = false;
        }

        /// <summary>
        /// 替换状态组合
        /// </summary>
        /// <param name="dwStatus">状态组合</param>
        public void ReplaceStatus(Int256 dwStatus)
        {
            // 冻结
            if (IsAddStatusing(dwStatus, Role.USERSTATUS_WEALTH_FREEZE))
            {
                // The test runs against the mask still held from before this call, so the flag
                // changes only on a transition. It is set when the status newly appears, cleared
                // when it disappears, and left alone otherwise.
                isAccountFreeze = true;
            }
            else if (IsDeleteStatusing(dwStatus, Role.USERSTATUS_WEALTH_FREEZE))
            {
                isAccountFreeze = false;
            }
            // The new mask is stored only after both transition checks, because those checks rely
            // on the previous value in n256Status.
            n256Status = dwStatus;
        }

        /// <summary>
        /// 测试状态组合
        /// </summary>
        /// <param name="dwStatus">状态组合</param>
        /// <returns>测试结果</returns>
        public bool TestStatus(Int256 dwStatus)
        {
            // Returns true when every bit of dwStatus is set in the current mask. For example,
            // mask 0b1011 tested with 0b0011 gives 0b0011, which equals the argument, so the
            // result is true. Tested with 0b0110 it gives 0b0010, so the result is false. An
            // all-zero argument always passes.
            return (n256Status & dwStatus) == dwStatus;
        }


        /// <summary>
        /// 测试状态组合
        /// </summary>
        /// <param name="dwStatus">状态组合</param>
        /// <returns>测试结果</returns>
        public bool TestStatus(Int128 dwStatus)
        {
            // The Int256 & Int128 operator drops words 4 and up, and Int256 == Int128 requires
            // those words to be zero, so only the low 128 bits decide the result.
            return (n256Status & dwStatus) == dwStatus;
        }

        /// <summary>
        /// 添加状态
        /// </summary>
        /// <param name="dwAddedStatus">添加的状态组合</param>
        /// <param name="dwOneStatus">单个状态</param>
        /// <returns>是否添加状态</returns>
        public bool IsAddStatusing(Int256 dwAddedStatus, Int256 dwOneStatus)
        {
            // Returns true when the status is not yet fully set in the current mask but shares a
            // bit with dwAddedStatus, meaning it is being switched on.
            return !TestStatus(dwOneStatus) && ((dwAddedStatus & dwOneStatus) != 0);
        }
        /// <summary>
        /// This is the same switch-on test for a status given as Int128, where only the low 128
        /// bits of dwAddedStatus take part.
        /// </summary>
        public bool IsAddStatusing(Int256 dwAddedStatus, Int128 dwOneStatus)
        {
            bool flag1 = !TestStatus(dwOneStatus);
            bool flag2 = (dwAddedStatus & dwOneStatus) != 0; 
            return flag1 && flag2;
        }
        /// <summary>
        /// 删除状态
        /// </summary>
        /// <param name="dwAddedStatus">添加的状态组合</param>
        /// <param name="dwOneStatus">单个状态</param>
        /// <returns>是否删除状态</returns>
        public bool IsDeleteStatusing(Int256 dwAddedStatus, Int256 dwOneStatus)
        {
            // Returns true when the status is currently set and dwAddedStatus has none of its
            // bits, meaning it is being switched off.
            bool flag1 = TestStatus(dwOneStatus);
            bool flag2 = (dwAddedStatus & dwOneStatus) == 0;
            return flag1 && flag2;
        }
        /// <summary>
        /// This is the Int128 form of the switch-off test, again limited to the low 128 bits.
        /// </summary>
        public bool IsDeleteStatusing(Int256 dwAddedStatus, Int128 dwOneStatus)
        {
            return TestStatus(dwOneStatus) && ((dwAddedStatus & dwOneStatus) == 0);
        }
        /// <summary>
        /// 计算帮贡总额
        /// </summary>
        /// <returns>帮贡总额</returns>
        public Int64 GetSyndicateProfferTotal()
        {
            // Casting the first term to long makes every addition 64-bit. For example, two fields
            // at int.MaxValue sum to 4294967294 instead of wrapping to a negative number.
            Int64 nTotalMoney = (long)nProfferMoney + nProfferBattle + nProfferEudemon + nProfferEuduation + nProfferEmoney + nProfferBuild;
            return Math.Min(Int64.MaxValue, nTotalMoney);
        }
    }

    //定义128位数据结构体
    public class Int128
    {
        public ulong i64HiStatus;   //高位
        public ulong i64LoStatus;   //低位

        public Int128()
        {
            i64HiStatus = 0;
            i64LoStatus = 0;
        }

        /// <summary>
        /// Note the argument order: the high half comes first and the low half second.
        /// </summary>
        public Int128(ulong hi, ulong lo)
        {
            i64LoStatus = lo;
            i64HiStatus = hi;
        }

        /// <summary>
        /// Each half is ANDed separately into a new object, and neither operand is modified.
        /// </summary>
        public static Int128 operator &(Int128 lh, Int128 rh)
        {
            Int128 iRet = new Int128();
            iRet.i64LoStatus = rh.i64LoStatus & lh.i64LoStatus;
            iRet.i64HiStatus = rh.i64HiStatus & lh.i64HiStatus;
            return iRet;
        }
    }

    //定义256位数据结构体
    public class Int256
    {
        /// <summary>
        /// Each value has 16 words of 32 bits. The Int128 and ulong constructors fill only words 0
        /// to 7 and leave the rest zero.
        /// </summary>
        public const int MAX_EFFECT_DWORD_NUM = 16;   //设置最大dword数目

        public UInt32[] dwState = new UInt32[MAX_EFFECT_DWORD_NUM];

        public Int256()
        {
        }
        //实现偏特化构造函数,实现了一个数组的类型转换
        public Int256(UInt32[] dwS, int nMax)
        {
            Array.Clear(dwState, 0, MAX_EFFECT_DWORD_NUM);
            // At most 16 words are copied, and dwS must hold at least nMax entries. Words past
            // nMax stay zero, and a negative nMax copies nothing.
            nMax = nMax > MAX_EFFECT_DWORD_NUM ? MAX_EFFECT_DWORD_NUM : nMax;

            for (UInt32 i = 0; i < nMax; ++i)
            {
                dwState[i] = dwS[i];
            }
        }

        public Int256(Int128 rhHigh, Int128 rhLow)
        {
            Array.Clear(dwState, 0, MAX_EFFECT_DWORD_NUM);
            // The low Int128 fills words 0 to 3 and the high one fills words 4 to 7. Each ulong is
            // split into its low 32 bits first, then its high 32 bits.
            dwState[0] = (UInt32)(rhLow.i64LoStatus & 0xFFFFFFFF);
            dwState[1] = (UInt32)((rhLow.i64LoStatus >> 32) & 0xFFFFFFFF);
            dwState[2] = (UInt32)(rhLow.i64HiStatus & 0xFFFFFFFF);
            dwState[3] = (UInt32)((rhLow.i64HiStatus >> 32) & 0xFFFFFFFF);
            dwState[4] = (UInt32)(rhHigh.i64LoStatus & 0xFFFFFFFF);
            dwState[5] = (UInt32)((rhHigh.i64LoStatus >> 32) & 0xFFFFFFFF);
            dwState[6] = (UInt32)(rhHigh.i64HiStatus & 0xFFFFFFFF);
            dwState[7] = (UInt32)((rhHigh.i64HiStatus >> 32) & 0xFFFFFFFF);
        }

        public Int256(ulong higher, ulong high, ulong low, ulong lower)
        {
            Array.Clear(dwState, 0, MAX_EFFECT_DWORD_NUM);
            // This uses the same layout with four ulongs: lower fills words 0 and 1, low fills 2
            // and 3, high fills 4 and 5, and higher fills 6 and 7.
            dwState[0] = (UInt32)(lower & 0xFFFFFFFF);
            dwState[1] = (UInt32)((lower >> 32) & 0xFFFFFFFF);
            dwState[2] = (UInt32)(low & 0xFFFFFFFF);
            dwState[3] = (UInt32)((low >> 32) & 0xFFFFFFFF);
            dwState[4] = (UInt32)(high & 0xFFFFFFFF);
            dwState[5] = (UInt32)((high >> 32) & 0xFFFFFFFF);
            dwState[6] = (UInt32)(higher & 0xFFFFFFFF);
            dwState[7] = (UInt32)((higher >> 32) & 0xFFFFFFFF);
        }


        #region operator

        //实现了一个与运算,即lh与rh与运算.运算结果只保存lower的数据
        public static Int256 operator &(Int256 lh, UInt64 rh)
        {
            // Only words 0 and 1 are combined, so the result keeps just the low 64 bits. For
            // example, words 5 and 1 form 0x100000005, and ANDing with 0x100000004 yields words 4
            // and 1, with every other word zero.
            UInt64 temp = lh.dwState[0] | ((UInt64)lh.dwState[1] << 32);
            return new Int256(0, 0, 0, temp & rh);
        }

        public static Int256 operator &(Int256 lh, Int128 rh)
        {
            // Words 0 to 3 are packed into an Int128, with words 2 and 3 as its high half, and
            // ANDed with rh. The result becomes the low half of a new Int256 whose upper words are
            // zero.
            UInt64 lower = (lh.dwState[0] | ((UInt64)lh.dwState[1] << 32));
            UInt64 low = (lh.dwState[2] | ((UInt64)lh.dwState[3] << 32));
            Int128 lower128 = new Int128(low, lower);
            return new Int256(new Int128(), lower128 & rh);
        }

        public static Int256 operator &(Int256 lh, Int256 rh)
        {
            // The AND is applied word by word across all 16 words.
            UInt32[] value = new UInt32[MAX_EFFECT_DWORD_NUM];
            for (int index = 0; index < MAX_EFFECT_DWORD_NUM; ++index)
            {
                value[index] = lh.dwState[index] & rh.dwState[index];
            }
            return new Int256(value, MAX_EFFECT_DWORD_NUM);
        }
        //实现了两个Int256类型的数据不相等判定
        public static bool operator !=(Int256 lh, Int256 rh)
        {
            // The values are unequal as soon as any one of the 16 words differs.
            for (int index = 0; index < MAX_EFFECT_DWORD_NUM; ++index)
            {
                if (lh.dwState[index] != rh.dwState[index])
                {
                    return true;
                }
            }
            return false;
        }
        //实现了两个Int256类型的数据相等判定
        public static bool operator ==(Int256 lh, Int256 rh)
        {
            for (int index = 0; index < MAX_EFFECT_DWORD_NUM; ++index)
            {
                if (lh.dwState[index] != rh.dwState[index])
                {
                    return false;
                }
            }
            return true;
        }
        //实现了Int256的数据与lower相等判定
        public static bool operator ==(Int256 lh, int lower)
        {
            // lh is compared with a value holding lower in word 0 and zero elsewhere, so any set
            // bit above word 0 gives false. A negative lower becomes a ulong larger than any
            // 32-bit word, so it never matches. The transition tests use this operator as their
            // emptiness check.
            UInt64[] value = new UInt64[MAX_EFFECT_DWORD_NUM];
            value[0] = (UInt64)lower;
            for (int index = 0; index < MAX_EFFECT_DWORD_NUM; ++index)
            {
                if (lh.dwState[index] != value[index])
                {
                    return false;
                }
            }
            return true;
        }
        //实现了Int256的数据与lower不相等判定
        public static bool operator !=(Int256 lh, int lower)
        {
            UInt64[] value = new UInt64[MAX_EFFECT_DWORD_NUM];
            value[0] = (UInt64)lower;
            for (int index = 0; index < MAX_EFFECT_DWORD_NUM; ++index)
            {
                if (lh.dwState[index] != value[index])
                {
                    return true;
                }
            }
            return false;
        }

        public static bool operator ==(Int256 lh, Int128 rh)
        {
            UInt64[] value = new UInt64[MAX_EFFECT_DWORD_NUM];
            // The Int128 is spread over words 0 to 3 in the same order the constructor uses, so
            // equality also needs words 4 to 15 of lh to be zero.
            value[0] = (UInt64)(rh.i64LoStatus & 0xFFFFFFFF);
            value[1] = (UInt64)((rh.i64LoStatus >> 32) & 0xFFFFFFFF);
            value[2] = (UInt64)(rh.i64HiStatus & 0xFFFFFFFF);
            value[3] = (UInt64)((rh.i64HiStatus >> 32) & 0xFFFFFFFF);

            for (int index = 0; index < MAX_EFFECT_DWORD_NUM; ++index)
            {
                if (lh.dwState[index] != value[index])
                {
                    return false;
                }
            }
            return true;
        }

        public static bool operator !=(Int256 lh, Int128 rh)
        {
            UInt64[] value = new UInt64[MAX_EFFECT_DWORD_NUM];
            value[0] = (UInt64)(rh.i64LoStatus & 0xFFFFFFFF);
            value[1] = (UInt64)((rh.i64LoStatus >> 32) & 0xFFFFFFFF);
            value[2] = (UInt64)(rh.i64HiStatus & 0xFFFFFFFF);
            value[3] = (UInt64)((rh.i64HiStatus >> 32) & 0xFFFFFFFF);

            for (int index = 0; index < MAX_EFFECT_DWORD_NUM; ++index)
            {
                if (lh.dwState[index] != value[index])
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
