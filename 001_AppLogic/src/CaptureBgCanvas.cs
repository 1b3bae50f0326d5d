/*
 * Builds a share screenshot from two sources: a background rendered once from bgCamera, and a
 * rectangle of the live screen pasted over it. The composite is written as a PNG under the
 * persistent data folder. The singleton is set in Awake. The background texture and its pixel
 * array are cached on first use and reused by later captures.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;
using System.Collections.Generic;
using Base;

public class CaptureBgCanvas : MonoBehaviour
{
    private static CaptureBgCanvas m_Instance;

    public Camera bgCamera;

    private Color32[] m_ColorsBg;
    private Color32[] m_ColorsBgTmp;

    public readonly string imageCacheFolder = "imageCacheFolder/";

    void Awake()
    {
        // Each Awake overwrites the instance, so the last awakened component is the one returned.
        m_Instance = this;
    }

    public static CaptureBgCanvas Instance
    {
        get { return m_Instance; }
    }
    private Texture2D bgTexture = null;

    //需要在showBackGroud之前
    public Texture2D GetBgTexTure()
    {
        //只需要赵一次就可以
        if (bgTexture == null)
            bgTexture = CaptureCamera(bgCamera, new Rect(0, 0, Screen.width, Screen.height));

        // The capture runs only on the first call, at the screen size of that moment; later calls
        // return the same texture object.
        return bgTexture;
    }

    public string GetCachePath(string url, bool bCreate = false)
    {
        // The url is appended after the cache folder name, so a url that contains subfolders lands
        // in matching subfolders.
        string filePath = Path.Combine(PahtUtils.PersistentDataPath(), imageCacheFolder + url);
        if (bCreate)
        {
            try
            {
                string directoryName = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
            }
            catch (System.Exception)
            {
                // If the directory cannot be created, an empty string is returned instead of a
                // path. Callers that write to the result must handle it.
                return "";
            }
        }
        return filePath;
    }

    /// <summary>
    /// 屏幕截图
    /// </summary>
    /// <param name="camera"></param>
    /// <param name="rect"></param>
    /// <returns></returns>
    private Texture2D CaptureCamera(Camera camera, Rect rect)
    {
        // 创建一个RenderTexture对象  
        RenderTexture rt = new RenderTexture((int)rect.width, (int)rect.height, 0);
        // 临时设置相关相机的targetTexture为rt, 并手动渲染相关相机  
        camera.targetTexture = rt;
        // Rendering into rt happens right away, outside the normal camera pass.
        camera.Render();

        // 激活这个rt, 并从中中读取像素。  
        RenderTexture.active = rt;
        Texture2D screenShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        // The texture is RGB24, so the capture has no alpha channel.
        screenShot.ReadPixels(rect, 0, 0);// 注：这个时候，它是从RenderTexture.active中读取像素  
        screenShot.Apply();

        // 重置相关参数，以使用camera继续在屏幕上显示  
        camera.targetTexture = null;
        RenderTexture.active = null;
        // The camera target and the active render texture are reset before rt is destroyed, so
        // neither keeps a reference to a destroyed texture.
        GameObject.Destroy(rt);
        // 最后将这些纹理数据成一个png图片文件  
        byte[] bytes = screenShot.EncodeToPNG();
        // Each first capture also tries to write a PNG under Application.dataPath; a failed write is ignored.
        try
        {
            File.WriteAllBytes(Application.dataPath + "/Screenshotasd.png", bytes);
        }
        catch (System.Exception)
        {
        }

        return screenShot;
    }

    private static Vector3[] fourCornersArray = new Vector3[4];
    /// <summary>
    /// 获取截图的背景大小  需要根据当前屏幕大小
    /// </summary>
    /// <returns></returns>
    private Rect GetScreenSize(RectTransform captureRect)
    {
        // GetWorldCorners fills the array in this order: bottom-left, top-left, top-right,
        // bottom-right. Index 0 and index 2 are therefore the opposite corners.
        captureRect.GetWorldCorners(fourCornersArray);

        // A null camera converts the corners as if they were on a screen-space overlay canvas.
        Vector2 min1 = RectTransformUtility.WorldToScreenPoint(null, fourCornersArray[0]);
        Vector2 max1 = RectTransformUtility.WorldToScreenPoint(null, fourCornersArray[2]);

        return new Rect(min1.x, min1.y, max1.x - min1.x, max1.y - min1.y);
    }

    public void BtnShare(RectTransform captureRect, GameObject wndPanel)
    {

    }
    /// <summary>
    /// 图片是倒的哦
    /// </summary>
    /// <param name="captureRect"></param>
    /// <param name="wndPanel"></param>
    /// <returns></returns>
    private IEnumerator GetCapture(RectTransform captureRect, GameObject wndPanel)
    {
        // Ensures bgTexture exists before it is used below; its format is reused for the screen
        // copy.
        GetBgTexTure();

        // Waiting for end of frame lets the current frame finish rendering before ReadPixels reads
        // the screen.
        yield return new WaitForEndOfFrame();

        int screenWidth = Screen.width;
        int screenHeight = Screen.height;

        Texture2D screenShot = new Texture2D(screenWidth, screenHeight, bgTexture.format, false);

        Rect captureRect1 = GetScreenSize(captureRect);

        screenShot.ReadPixels(new Rect(0, 0, screenWidth, screenHeight), 0, 0, true);

        if (m_ColorsBg == null)
            m_ColorsBg = bgTexture.GetPixels32();

        if (m_ColorsBgTmp == null)
            m_ColorsBgTmp = new Color32[m_ColorsBg.Length];

        // Each capture starts from a fresh copy of the first background pixels. m_ColorsBg is read
        // only once, so it keeps the original background even though bgTexture is overwritten
        // below.
        System.Array.Copy(m_ColorsBg, m_ColorsBgTmp, m_ColorsBg.Length);

        Color32[] tempColors = screenShot.GetPixels32();

        for (int h = (int)captureRect1.yMin; h < (int)captureRect1.yMax; h++)
        {
            // Pixel arrays are row-major from the bottom row. For example, with screenWidth 1080,
            // xMin 100 and width 500, row 200 copies 500 pixels starting at index 216100. This
            // assumes the screen still has the size bgTexture was captured at.
            System.Array.Copy(tempColors, h * screenWidth + (int)captureRect1.xMin, m_ColorsBgTmp, h * screenWidth + (int)captureRect1.xMin, (int)captureRect1.width);
        }

        // The composite replaces bgTexture's own pixels. Later calls to GetBgTexTure return this
        // composite, not the clean background.
        bgTexture.SetPixels32(m_ColorsBgTmp);
        bgTexture.Apply();

        string cachePath = GetCachePath("screencapture.png", true);
        byte[] bytes = bgTexture.EncodeToPNG();
        screenShot.Compress(false);
        File.WriteAllBytes(cachePath, bytes);
        GameObject.Destroy(screenShot);

        wndPanel.SetActive(false);
    }
}
