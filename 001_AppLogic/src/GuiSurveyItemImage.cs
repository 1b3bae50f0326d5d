/*
 * Shows one survey picture in a layout row. A wait animation plays while the image loads, then the
 * image is shrunk to the screen width and the row height follows it, recomputed once more on the
 * next Update.
 */
using UnityEngine;
using MyGUI.GUICtrl;
using NetMsg;
using MyGUI.CommonDlg;
using UnityEngine.UI;

public class GuiSurveyItemImage : MonoBehaviour
{
    public ImageLoading imgLoading;
    public CtrlWaitAni waitAni;
    public LayoutElement leItem;

    private bool m_BNeedSetUI = false;
 
    void Awake()
    {
        if (imgLoading != null)
        {
            imgLoading.imageLoadedCallback = DeleImageLoaded;
        }
    }

    public void SetImg(string strPath)
    {
        if (waitAni != null)
            waitAni.gameObject.SetActive(true);

        if (imgLoading != null)
        {
            // 加载图片
            imgLoading.gameObject.SetActive(false);
            // When SetImage returns true the handler runs at once; otherwise it runs later through
            // imageLoadedCallback, set in Awake.
            if (imgLoading.SetImage(strPath))
            {
                DeleImageLoaded(strPath);
            }
        }
    }
    void DeleImageLoaded(string strName)
    {
        if (waitAni != null)
            waitAni.gameObject.SetActive(false);

        if (imgLoading != null)
        {
            imgLoading.image.SetNativeSize();
            SetUi();
        }

        m_BNeedSetUI = true;
    }

    void SetUi()
    {
        imgLoading.gameObject.SetActive(true);

        // Screen width in canvas units: e.g. 1080 pixels at scale factor 1.5 gives 720, so a 1000
        // by 500 image becomes 720 by 360, keeping its aspect ratio.
        float frWidth = Screen.width / imgLoading.image.canvas.scaleFactor;
        if (imgLoading.image.rectTransform.sizeDelta.x > frWidth)
        {
            imgLoading.image.rectTransform.sizeDelta = new Vector2(frWidth, imgLoading.image.rectTransform.sizeDelta.y * frWidth / imgLoading.image.rectTransform.sizeDelta.x);
        }
        leItem.preferredHeight = imgLoading.image.rectTransform.sizeDelta.y;
    }

    void Update()
    {
        if (m_BNeedSetUI)
        {
            SetUi();
            m_BNeedSetUI = false;
        }
    }
}
