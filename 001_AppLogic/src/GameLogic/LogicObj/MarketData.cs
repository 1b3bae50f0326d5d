/*
 * Declares MarketData with only an empty constructor; it has no fields or logic.
 */
#region 使用命名空间


#endregion

namespace GameLogic.LogicObj
{
    public class MarketData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MarketData()
        {
        }
    }
}
