/*
 * Grabs a screen region, given as a RectTransform, into a texture at the end of a frame. It saves
 * the texture as a PNG under the persistent cache folder and wraps it in a sprite. It then opens
 * the share-preview dialog, passing the region as a comma-separated string. GetCachePath builds
 * every path under imageCacheFolder and can create its directory. Each texture field is destroyed
 * before it is replaced, so only the latest capture stays in memory.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;
using System.IO;
using Base;
using System;
using System.Collections.Generic;

// 类屏截图,用于QQ和QQ空间分享
public struct MyRect
{
    public float x { get; set; }
    public float y { get; set; }
    public float width { get; set; }
    public float height { get; set; }
}

public class CaptureManager : Singleton<CaptureManager>
{
    public readonly string imageCacheFolder = "imageCacheFolder/Capture/";
    /// <summary>
    /// Shared scratch buffer for GetWorldCorners, refilled on every call.
    /// </summary>
    private static Vector3[] fourCornersArray = new Vector3[4];
    public Texture2D CaptureCameraTex;
    public Texture2D CaptureTex;
    public Sprite CapturSprite;

    /// <summary>
    /// Appends url to the cache folder, e.g. "a.png" becomes
    /// PersistentDataPath/imageCacheFolder/Capture/a.png; with bCreate it also creates the parent
    /// directory.
    /// </summary>
    public string GetCachePath(string url, bool bCreate = false)
    {
        //PersistentDataPath:数据的持久化路径(可读可写)  DataPath/streamingAssetsPath:资源存储路径  platformPath:资源存储路径+平台路径
        string destPath = Path.Combine(PahtUtils.PersistentDataPath(), imageCacheFolder + url);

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
                // An empty string signals that the directory could not be made.
                return "";
            }
        }

        return destPath;
    }

    /// 截取摄像机
    /// 截取方法二：Camera组件
    Texture2D CaptureCamera(Camera camera, Rect rect, string fileName = "")
    {
        // 摄像机画面渲染到临时RenderTexture中，再转换为Texture2D
        RenderTexture r = new RenderTexture((int)rect.width, (int)rect.height, 0);
        // ReadPixels reads from RenderTexture.active, so the camera must render into r and r must
        // be active before reading.
        camera.targetTexture = r;
        camera.Render();
        RenderTexture.active = r;

        if (CaptureCameraTex != null)
        {
            GameObject.Destroy(CaptureCameraTex);
        }
        CaptureCameraTex = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        CaptureCameraTex.ReadPixels(rect, 0, 0);
        CaptureCameraTex.Apply();

        // Camera target and active texture are cleared again before the temporary texture is
        // destroyed.
        camera.targetTexture = null;
        RenderTexture.active = null;
        GameObject.Destroy(r);

        // The PNG is written only when a file name is given.
        if (!string.IsNullOrEmpty(fileName))
        {
            byte[] bytes = CaptureCameraTex.EncodeToPNG();
            System.IO.File.WriteAllBytes(GetCachePath(fileName, true), bytes);
        }

        return CaptureCameraTex;
    }

    /// <summary>
    /// Corners 0 and 2 are bottom-left and top-right; with a null camera, corners at screen
    /// (100,200) and (500,800) give Rect(100,200,400,600).
    /// </summary>
    Rect GetScreenSize(RectTransform captureRect)
    {
        captureRect.GetWorldCorners(fourCornersArray);
        Vector2 pos0 = RectTransformUtility.WorldToScreenPoint(null, fourCornersArray[0]);
        Vector2 pos2 = RectTransformUtility.WorldToScreenPoint(null, fourCornersArray[2]);
        Rect capRect = new Rect(pos0.x, pos0.y, pos2.x - pos0.x, pos2.y - pos0.y);

        return capRect;
    }

    public IEnumerator GetCapture(RectTransform captureRect, GameObject wndPanel, string fileName)
    {
        // Waiting for the end of frame lets ReadPixels read the fully drawn frame.
        yield return new WaitForEndOfFrame();

        int curWidth = Screen.width;
        int curHeight = Screen.height;
        Rect capturRect = GetScreenSize(captureRect);
        if (CaptureTex != null)
        {
            // The sprite wraps the old texture, so both are destroyed together.
            GameObject.Destroy(CapturSprite);
            GameObject.Destroy(CaptureTex);
        }
        CaptureTex = new Texture2D((int)capturRect.width, (int)capturRect.height, TextureFormat.RGB24, false);

        CaptureTex.ReadPixels(capturRect, 0, 0, true);
        CaptureTex.Apply();

        //保存截图
        byte[] bytes = CaptureTex.EncodeToPNG();
        System.IO.File.WriteAllBytes(GetCachePath(fileName, true), bytes);

        CapturSprite = Sprite.Create(CaptureTex, new Rect(0, 0, CaptureTex.width, CaptureTex.height), new Vector2(0.5f, 0.5f));

        CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
        MyRect myRect = new MyRect();
        myRect.x = capturRect.x;
        myRect.y = capturRect.y;
        myRect.width = capturRect.width;
        myRect.height = capturRect.height;
        // InvariantCulture keeps '.' as the decimal mark so it never clashes with the comma
        // separator; WndSharePreview parses the four parts back in this order.
        string str = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", (int)capturRect.x, capturRect.y, capturRect.width, capturRect.height);
        info.infos.Add(str);

        // The panel is hidden so the preview dialog is shown in its place.
        if (wndPanel != null)
        {
            wndPanel.SetActive(false);
        }
        AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.SharePreview, info, AppLogic.AppMainScene.EnumSubDlg.MaxIndex, false);
    }
}
