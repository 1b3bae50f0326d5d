/*
 * Prize panel shown after a successful draw. SetOpenBoxPanel fills in the award's name and image,
 * the integral gained and the zero-integral layer, and shows the panel once the image is ready.
 * While the panel is open, Update pulses and rotates the light image until FlushCapture stops it
 * and hides the buttons. OnShareClick captures the panel off-screen for sharing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using AppLogic.MainScene.Integral;
using MyGUI.GUICtrl;

namespace AppLogic.MainScene.LotteryMap
{
    class LotteryOpenBoxPanel : MonoBehaviour
    {
		public CtrlWaitLock loadingImgLock;
        public Text jewelText;//奖品充钻石为X钻石

        public GameObject btn2;//非提钱狂魔的按钮层（右）
        public GameObject pityImg;//提钱狂魔按钮层（左）
        public Image lightImg;

        //异步加载
        public ImageLoading jewelImg;


        public ObtainIntegral obtainIntegral;

        public Button btnReturn;
        public Button btnShare;
        public Button btnMainReturn;

        public uint awardId;
        public uint integral;

        /// <summary>
        /// State of the light pulse: alpha rises and falls between 0 and 255, and SetOpenBoxPanel
        /// restarts it from 0.
        /// </summary>
        private bool isPlus = true;
        private int alpha = 0;
        private bool bSharePreview = false;

        void Update()
        {
            if (bSharePreview)
                return;
            LightImgRefresh();
        }

        public void SetOpenBoxPanel(uint awardIdValue, uint integralValue)
        {
            try
            {
                awardId = awardIdValue;
                integral = integralValue;
                // pityImg is shown only when no integral was won.
                if (integral == 0)
                {
                    pityImg.SetActive(true);
                }
                else
                {
                    pityImg.SetActive(false);
                }

                obtainIntegral.SetObtainIntegral(integral);

                DataConfig.AppItem appItem = Singleton<GameContents>.Get().appItemConfig.GetItemById(awardId);

                jewelText.text = appItem.name;
                // If the image is not ready, the loading lock shows, and loadSuccess reveals the
                // panel later and unsubscribes itself.
                if (jewelImg.SetImage(appItem.path))
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    jewelImg.imageLoadedCallback += loadSuccess;
					loadingImgLock.gameObject.SetActive(true);
                }

                lightImg.color = new Color(lightImg.color.r, lightImg.color.g, lightImg.color.b, 0);
                alpha = 0;
                isPlus = true;
            }
            catch (System.Exception ex)
            {
                // Any exception during setup is logged as a warning and the remaining steps are
                // skipped, so the panel may stay hidden.
                LogModule.Warn("SetOpenBoxPanel Except:{0} Stack:{1}", ex.ToString(), ex.StackTrace);
            }
        }

		public void LightImgRefresh()
		{
			if (isPlus)
			{
				// Alpha steps by 5 per frame, so a full rise or fall takes 51 frames and the speed
				// follows the frame rate. The image also turns 0.5 degrees per frame.
				alpha += 5;
			}
			else
			{
				alpha -= 5;
			}
			if (alpha >= 255)
				isPlus = false;
			if (alpha <= 0)
				isPlus = true;
			lightImg.color = new Color(lightImg.color.r, lightImg.color.g, lightImg.color.b, alpha / 255.0f);
			lightImg.rectTransform.Rotate(Vector3.forward * 0.5f);

		}

        /// <summary>
        /// 分享疯狂开宝箱
        /// </summary>
		public void OnShareClick()
		{
			Singleton<TaskShareMgr>.Instance.CurrentShare = TaskShareMgr.integralboxShare;
			// The capture of this panel runs as a coroutine on this object.
			StartCoroutine(OffScreenRender.Instance.OnCapture(gameObject, ShareSdkManager.integralboxFileName, false));
			Debug.Log("分享");
		}

        /// <summary>
        /// 刷新本界面分享按钮的隐藏
        /// </summary>
		public void FlushCapture()
		{
            // Stops the light animation and hides all three buttons; nothing in this class turns
            // them back on.
            bSharePreview = true;
            btnReturn.gameObject.SetActive(false);
            btnShare.gameObject.SetActive(false);
            btnMainReturn.gameObject.SetActive(false);
		}

       


        void loadSuccess(string strName)
        {
            loadingImgLock.Close(false);
            gameObject.SetActive(true);
            jewelImg.imageLoadedCallback -= loadSuccess;
        }
    }
}
