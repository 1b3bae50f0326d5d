/*
 * Shows a captured image before sharing, with two ways in. With info from CaptureManager, it
 * parses the region string, sizes and places mImgCapture over the same screen area, and shows
 * CaptureManager's sprite. With null info, it builds a full-screen sprite from
 * OffScreenRender.screenShot on this window's own Image. Either way Init then calls BtnShare
 * straight away, which picks a file by the current share task.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using AppLogic;

// 截图预览（用于QQ和QQ分享图片预览）
public class WndSharePreview : GUIBaseWindow
{
	public Image mImgCapture;

	public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
	{
		if (initInfo != null)
		{
			if (initInfo.infos.Count > 0)
			{
				// Expects "x,y,w,h" in invariant format; fewer than four parts or a bad number
				// throws.
				string[] arr = initInfo.infos[0].Split(new char[]{','});
				Rect captureRect = new Rect(float.Parse(arr[0], CultureInfo.InvariantCulture), float.Parse(arr[1], CultureInfo.InvariantCulture), float.Parse(arr[2], CultureInfo.InvariantCulture), float.Parse(arr[3], CultureInfo.InvariantCulture));

                Vector2 v3LeftTop = new Vector2(captureRect.xMin, captureRect.yMin);
                Vector2 v3LeftDown = new Vector2(captureRect.xMin, captureRect.yMax);
                Vector2 v3RightDown = new Vector2(captureRect.xMax, captureRect.yMax);
                Vector2 v3RightTop = new Vector2(captureRect.xMax, captureRect.yMin);
                
                RectTransform rectTest = (this.gameObject.transform) as RectTransform; //获得截图所在面板的RectTransform组件
                RectTransform rectTextureBack = mImgCapture.transform as RectTransform;

                Vector2 v3BeginPoint, v3EndPoint;
                float captureWidth = 0.0f;
                float captureHeight = 0.0f;

                // Converting both corners into the panel's local space gives the size in panel
                // units rather than screen pixels.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTest, v3LeftTop, null, out v3BeginPoint);
                RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTest, v3RightDown, null, out v3EndPoint);
                captureWidth = v3EndPoint.x - v3BeginPoint.x;
                captureHeight = v3EndPoint.y - v3BeginPoint.y;

                rectTextureBack.sizeDelta = new Vector2(captureWidth, captureHeight);
                Vector3 firstPoint;
                // World position of the region's minimum corner, the point the image's corner must
                // sit on.
                RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTextureBack, v3LeftTop, null, out firstPoint);

                //offset
                Vector2 offset;
                offset = new Vector2();
                // Offset from corner to pivot, e.g. size (800,600) with pivot (0.5,0.5) gives
                // (400,300), so placing the pivot at corner plus offset lines the image's corner
                // up with the region.
                offset.x = rectTextureBack.sizeDelta.x * rectTextureBack.pivot.x;
                offset.y = rectTextureBack.sizeDelta.y * rectTextureBack.pivot.y;

                // TransformVector applies the image's scale and rotation to the local offset.
                Vector3 offsetPos = rectTextureBack.transform.TransformVector(offset);
                rectTextureBack.transform.position = firstPoint+offsetPos;

                mImgCapture.sprite = CaptureManager.Instance.CapturSprite;
			}
		}
        else
        {
            // The sprite rect is the full screen, which matches the screen-sized capture in
            // screenShot.
            Sprite capSprite = Sprite.Create(OffScreenRender.Instance.screenShot, new Rect(0, 0, Screen.width, Screen.height), new Vector2(0.5f, 0.5f));
            GetComponent<Image>().sprite = capSprite;
        }

		// Sharing starts on every Init, without waiting for a button press.
		BtnShare();
	}

    public void BtnClose()
    {
        gameObject.SetActive(false);
    }

    public void BtnShare()
	{
        string fileName="";
        // For any other share type the name stays empty and the path points at the cache folder
        // itself.
        if (TaskShareMgr.Instance.CurrentShare == TaskShareMgr.equipShare)
        {
            fileName = ShareSdkManager.equipFileName;
        }
        else if (TaskShareMgr.Instance.CurrentShare == TaskShareMgr.monsterShare)
        {
            fileName = ShareSdkManager.monsterFileName;
        }
        else if (TaskShareMgr.Instance.CurrentShare == TaskShareMgr.integralboxShare)
        {
            fileName = ShareSdkManager.integralboxFileName;
        }

        // bCreate is false here, so no directory is created.
        ShareSdkManager.Instance.ShareImage(CaptureManager.Instance.GetCachePath(fileName));
	}
}
