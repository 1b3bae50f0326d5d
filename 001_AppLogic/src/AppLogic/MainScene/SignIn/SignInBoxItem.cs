/*
 * Draws one chest slot of the sign-in window. SetBoxItem puts the slot in one of three states:
 * held, opened, or locked. A held box, with a count above zero, shakes, shines and can be opened.
 * An opened box has its open day already reached and none left. A locked box shows the days still
 * to go. While shining, Update starts a fade coroutine on the background every two seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using AppLogic.MainScene.Integral;
using AppLogic.MainScene.LotteryMap;

namespace AppLogic.MainScene.SignIn
{
    class SignInBoxItem : MonoBehaviour
    {
        public Text titleText;
        public Text boxName;
        public Text boxNumber;
        public ImageLoading boxImg;
        public GameObject boxBg;
        public Button openBtn;
        public Button boxBtn;
        public Text btnText;
        public uint chestType;
        public ShakeBox shakeBox;
        public Sprite[] spriteArray;

        float lastTime;
        bool isShine = true;
        /// <summary>
        /// Seconds between the start of two shine cycles.
        /// </summary>
        float intervalTime = 2f;

        void Update()
        {
            if (isShine)
            {
                if (Time.realtimeSinceStartup - lastTime > intervalTime)
                {
                    lastTime = Time.realtimeSinceStartup;
                    StartCoroutine(ShineBg());
                }
            }
        }

        public void SetBoxItem(int days, uint type, int signinday, uint boxnum, string boxname)
        {
            chestType = type;

            titleText.text = string.Format(ND.GET_STR(40009), days);
            boxName.text = boxname;

            // Tint, image and buttons are reset on every call because the same item is redrawn on
            // each refresh.
            boxImg.GetComponent<Image>().color = new Color(1,1,1);
            boxImg.SetImage(string.Format("SignIn/unopen{0}.png", chestType));               //未开状态

            openBtn.enabled = true;
            boxBtn.enabled = true;
            openBtn.interactable = true;

            // A count label appears only when more than one box is held, for example 3 gives "x3".
            if (boxnum > 0)
            {
                boxBg.SetActive(true);
                shakeBox.enabled = true;

                if (boxnum > 1)
                {
                    boxNumber.text = string.Format("x{0}", boxnum);
                    boxNumber.gameObject.SetActive(true);
                }
                else
                {
                    boxNumber.gameObject.SetActive(false);
                }

                btnText.text = ND.GET_STR(40024);
                isShine = true;
                openBtn.GetComponent<Image>().sprite = spriteArray[0];
            }
            else
            {
                // The background becomes fully transparent and shining stops when no box is held.
                boxBg.GetComponent<Image>().color = new Color(0, 0, 0, 0);
                shakeBox.enabled = false;
                boxNumber.gameObject.SetActive(false);
                isShine = false;
                boxBtn.enabled = false;

                // An open day that is already reached shows the opened image. Otherwise the box is
                // greyed out and the days left are shown, for example day 30 at sign-in day 12
                // shows 18.
                if(signinday>=days)
                {
                    boxImg.SetImage(string.Format("SignIn/opened{0}.png", chestType));               //已开状态

                    btnText.text = ND.GET_STR(40025);
                    openBtn.GetComponent<Image>().sprite = spriteArray[1];
                    openBtn.enabled = false;
                }
                else
                {
                    boxImg.GetComponent<Image>().color =new Color(.26f,.26f,.26f);

                    btnText.text = string.Format(ND.GET_STR(40010), days - signinday);
                    openBtn.interactable = false;
                }
            }
        }

        IEnumerator ShineBg()
        {
            // Fades the background alpha from 250 down by 25 per frame to 0, then back up to 250,
            // in about 21 frames. The colour's RGB is kept.
            int alpha = 250;
            int step = 0;
            while (step<2)
            {
                if(step == 0)
                {
                    alpha -= 25;
                    if(alpha<=0)
                    {
                        step = 1;
                    }
                }
                else if (step == 1)
                {
                    alpha += 25;
                    if (alpha >= 250)
                    {
                        step = 2;
                    }
                }
                boxBg.GetComponent<Image>().color = new Color(boxBg.GetComponent<Image>().color.r, boxBg.GetComponent<Image>().color.g, boxBg.GetComponent<Image>().color.b, alpha / 255f);
                yield return null;
            }
        }

        public enum BoxState
        {
            NoOpen,
            Opened,
        }
    }

}
