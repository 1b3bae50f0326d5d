/*
 * Shows the device battery level as the fill of an image, read from PlatFormFunc at Awake and then
 * every few frames in LateUpdate. SetColor tints the rim and the fill alike.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.GUICtrl
{
    /// <summary>
    /// 电池信息-Element电池电量、时间信号角标
    /// </summary>
    public class BatteryStat : MonoBehaviour
    {
        private float fTime;    //时间戳
        /// <summary>
        /// Counted in frames, not seconds: fTime grows by 1 per LateUpdate, so with 30 the level is
        /// re-read every 31st frame.
        /// </summary>
        private float fTimeDelta = 30;    //采样时间
        public Image batteryRim = null;     //小电池图片
        public Image batteryFill = null;    //小电池图片透明部分

        /// <summary>
        /// 初始化电量显示
        /// </summary>
        private void Awake()
        {
            batteryFill.fillAmount = GetBatteryQuantity();
        }
        
        /// <summary>
        /// 帧率延迟执行，取得当前电量
        /// </summary>
        private void LateUpdate()
        {
            if (fTime < fTimeDelta)
            {
                fTime += 1;
                return;
            }
            fTime = 0;
            batteryFill.fillAmount = GetBatteryQuantity();
        }

        /// <summary>
        /// 设置显示角标颜色
        /// </summary>
        /// <param name="color"></param>
        public void SetColor(Color color)
        {
            batteryRim.color = color;
            batteryFill.color = color;
        }

        /// <summary>
        /// 调用平台获取电池电量的接口
        /// </summary>
        /// <returns></returns>
        private float GetBatteryQuantity()
        {
            return PlatFormFunc.GetBatteryQuantity();
        }
    }
}
