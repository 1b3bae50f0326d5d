/*
 * A lazily created singleton that renders a camera into an off-screen RenderTexture to build share
 * images. OnCapture clones a given panel under mParent and asks it to FlushCapture. It then takes
 * two full-screen captures a frame apart: one without the logo into screenShot, and one with it
 * into saveShot, which is written as a JPEG to the cache path. Finally it opens the share-preview
 * dialog, which builds its sprite from screenShot when it gets no info. mCamera, mParent and mLogo
 * must be assigned before a capture.
 */
using System;
using System.Collections;
using UnityEngine;
using MyGUI;
using System.Collections.Generic;
using System.IO;
using AppLogic;
using UnityEngine.UI;
using MyGUI.CommonDlg;


public class OffScreenRender : MonoBehaviour
{
    private static OffScreenRender m_instance;
    /// <summary>
    /// Uses an existing instance in the scene if there is one; otherwise it creates a new object
    /// that survives scene loads.
    /// </summary>
    public static OffScreenRender Instance
    {
        get
        {
            if (null == m_instance)
            {
                m_instance = GameObject.FindObjectOfType(typeof(OffScreenRender)) as OffScreenRender;
                if (null == m_instance)
                {
                    GameObject obj = new GameObject("OffScreenRender");
                    DontDestroyOnLoad(obj);
                    m_instance = obj.AddComponent<OffScreenRender>();
                }
            }

            return m_instance;
        }
    }
    public Camera mCamera;
    public GameObject mParent;
    public GameObject mLogo;
    private GameObject mPanel;
    public readonly string imageCacheFolder = "imageCacheFolder/Capture/";
    /// <summary>
    /// Created at screen size when missing, and destroyed at the end of each capture.
    /// </summary>
    private RenderTexture mRenderTexture;

    #region 截取指定区域的屏幕图片
    public Texture2D screenShot;
    private Texture2D saveShot;

    public string GetCachePath(string url, bool bCreate = false)
    {
        //PersistentDataPath:数据的持久化路径(可读可写)  DataPath/streamingAssetsPath:资源存储路径  platformPath:资源存储路径+平台路径
        string destPath = Path.Combine(Base.PahtUtils.PersistentDataPath(), imageCacheFolder + url);

        if (bCreate)
        {
            try
            {
                string localDir = Path.GetDirectoryName(destPath);

                // 创建文件夹                
                if (!Directory.Exists(localDir))
                {
                    Directory.CreateDirectory(localDir);
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        return destPath;
    }

    /// 截取摄像机
    /// 截取方法二：Camera组件
    Texture2D CaptureCamera(Camera camera, Rect rect, bool bSave = false)
    {
        if (mRenderTexture == null)
        {
            mRenderTexture = new RenderTexture(Screen.width, Screen.height, 0);
        }
        // 先保存摄像机原有的渲染贴图，把画面渲染到RenderTexture中再转换为Texture2D，最后恢复
        RenderTexture camTargetTex = camera.targetTexture;
        camera.targetTexture = mRenderTexture;
        camera.Render();
        RenderTexture.active = mRenderTexture;
        Texture2D screen = null;

        // bSave picks which field receives the pixels; only that field's old texture is destroyed,
        // so the logo-free screenShot survives the second capture.
        if (bSave)
        {
            if (saveShot != null)
            {
                GameObject.Destroy(saveShot);
            }
            saveShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
            screen = saveShot;
        }
        else
        {
            if (screenShot != null)
            {
                GameObject.Destroy(screenShot);
            }
            screenShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
            screen = screenShot;
        }

        // Reads from the active RenderTexture, which holds the camera's output.
        screen.ReadPixels(rect, 0, 0);
        screen.Apply();

        camera.targetTexture = camTargetTex;
        RenderTexture.active = null;
        GameObject.Destroy(mRenderTexture);

        return screen;
    }

    /// <summary>
    /// A coroutine, so it must be started with StartCoroutine; the two waits inside split the
    /// captures across frames.
    /// </summary>
    public IEnumerator OnCapture(GameObject panel, string fileName, bool bCloseWhenReturn)
    {
        if (mPanel != null)
        {
            Destroy(mPanel);
        }
        GameObject.Destroy(mPanel);
        mPanel = UnityEngine.Object.Instantiate(panel);
        if (mPanel != null)
        {
            RectTransform tf = mPanel.GetComponent<RectTransform>();
            // Parented without keeping world position, then placed at the parent's origin with
            // unit scale.
            tf.SetParent(mParent.transform, false);
            tf.localScale = Vector3.one;
            tf.anchoredPosition = new Vector2(0, 0);
            tf.gameObject.SetActive(true);
            tf.sizeDelta = new Vector2(0, 0);
        }
        // SendMessage requires the clone to have a FlushCapture receiver.
        mPanel.SendMessage("FlushCapture");   //初始化截图面板
        mLogo.SetActive(false);               //隐藏截图logo

        // Waiting a frame and then to its end lets the new panel and the hidden logo be drawn
        // before capturing.
        yield return null;
        yield return new WaitForEndOfFrame();

        //截取一张没有logo的遮罩图用于后期生成缩略图
        CaptureCamera(mCamera, new Rect(0, 0, Screen.width, Screen.height));

        //截取分享图
        mLogo.SetActive(true);
        yield return null;
        yield return new WaitForEndOfFrame();

        // The logo is drawn in this second capture, which goes into saveShot and is the only one
        // saved to disk.
        CaptureCamera(mCamera, new Rect(0, 0, Screen.width, Screen.height), true);
        //压缩图片
        byte[] bytes = saveShot.EncodeToJPG(100);
        //保存图片
        File.WriteAllBytes(GetCachePath(fileName, true), bytes);

        Debug.Log(string.Format("截屏了一张照片: {0}", fileName));

        AppMainScene.GetAppCommonDlg(AppMainScene.CurrShowDlgAppCommon);
        // Null info selects the full-screen screenShot path in WndSharePreview.
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SharePreview, null, AppMainScene.CurrShowDlg, false);
    }
    #endregion

}
