/*
 * Scans a QR code with the rear camera and sends it as a login command for the passport chosen in
 * a horizontal carousel. Init builds the carousel, saves the frame rate, and either shows a
 * one-time tip dialog or starts the camera. OnUpdate then runs touch handling, ScanQrCode and
 * MoveScrollView every frame, while FixedUpdate animates the scan line. ScanQrCode copies each
 * camera frame into a texture, crops the on-screen scan area into a second texture and, every half
 * second, passes that crop's raw bytes to the native Decode. A decoded string triggers QrCodeLogin
 * and stops the camera; OnQrCodeLoginFinish handles the reply, and most of its dialog callbacks
 * restart the camera.
 */
using System;
using System.Collections;

using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using AppLogic;
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.QRCodeLogin;
using Base;
using CppInterface;
using CppMsg;
using MyGUI;
using MyGUI.CommonDlg;

public class GuiQRCodeLoginDlg : GUIBaseWindow
{
    /// <summary>
    /// Displays the whole camera frame through textureSource; ScanQrCode sizes and places it once
    /// the first real frame arrives.
    /// </summary>
    public RawImage myCameraTexture;
    /// <summary>
    /// Displays textureScanResult, the cropped scan-area pixels that are actually handed to Decode.
    /// </summary>
    public RawImage imgDest;
    /// <summary>
    /// Rotated by the camera's videoRotationAngle on top of baseRotation.
    /// </summary>
    public RectTransform rtShowImgPanel;
    /// <summary>
    /// Sized 10 canvas units larger than the camera image and moved to the image's anchored
    /// position.
    /// </summary>
    public RectTransform rtMask;
    public RectTransform rtScanLine;
    public Image imgScanLine;
    /// <summary>
    /// The region that is cropped and decoded; its height also sets how far the scan line travels.
    /// </summary>
    public RectTransform rtScanArea;
    /// <summary>
    /// Its anchor span times the screen size gives the pixel area used for the requested camera
    /// size and for the image scale.
    /// </summary>
    public RectTransform rtCenterArea;
    public RectTransform rtCenterAreaCenterPoion;
    public RectTransform rtScrollView;
    public ScrollRect srScrollView;
    public RectTransform rtScrollContent;
    /// <summary>
    /// Used as the first carousel item; its preferredWidth is the step between items when sliding.
    /// </summary>
    public LayoutElement leListItemTemplate;

    /// <summary>
    /// Captured in Init and combined with the camera rotation, so the panel rotation is relative to
    /// the dialog's own rotation.
    /// </summary>
    Quaternion baseRotation;
    /// <summary>
    /// Created once by InitCamera and reused afterwards; StopCamera only stops it, so later
    /// InitCamera calls replay the same texture.
    /// </summary>
    WebCamTexture webCameraTexture;

    /// <summary>
    /// Parallel to listItems and sized from MaxBindPassportCount; slot 0 is the template itself,
    /// the rest are clones.
    /// </summary>
    LayoutElement[] leListItems;
    GuiQrPassportItem[] listItems;
    /// <summary>
    /// Target anchoredPosition.x for the automatic slide, equal to minus item width times the
    /// selected index.
    /// </summary>
    float m_ScrolContentDestX;
    /// <summary>
    /// True while a press that began inside rtScrollView is held; decoding is paused during that
    /// time.
    /// </summary>
    bool m_BIsTouchInScrollView;
    float m_FTouchDownX;
    /// <summary>
    /// True while MoveScrollView is sliding the content; decoding is paused during that time.
    /// </summary>
    bool m_bScrolAutoMoving;
    float m_fMoveScrollBeginTime;
    float m_fScrollContentBeginX;
    /// <summary>
    /// Restored by StopMoveScrollView and Leave, because StartMoveScrollView switches the
    /// ScrollRect to Unrestricted.
    /// </summary>
    ScrollRect.MovementType m_BackUpMoveType;
    /// <summary>
    /// Number of leading carousel slots filled with passport info; valid selection indices run from
    /// 0 to this count minus one.
    /// </summary>
    int m_NActiveItemCount;
    /// <summary>
    /// Info of the selected passport; ScanQrCode does nothing unless its state is NORMAL.
    /// </summary>
    CppMsgPassportInfo m_CurrSelectInfo;

    /// <summary>
    /// Time of the last decode attempt, compared with m_FScanInterval.
    /// </summary>
    float m_FLastScanTime;
    Texture2D textureScanResult;
    Texture2D textureSource;
    /// <summary>
    /// Start of the current scan session; once m_FMaxScanTime seconds pass, the camera stops and
    /// the timeout panel appears.
    /// </summary>
    float m_FStartScanTime;
    /// <summary>
    /// Read from the MaxQrCodeScanTime config entry and compared in seconds against
    /// realtimeSinceStartup.
    /// </summary>
    float m_FMaxScanTime;
    /// <summary>
    /// Reused per frame and reallocated only when the camera's pixel count changes.
    /// </summary>
    Color32[] m_ColorsCameraData;
    /// <summary>
    /// Reused crop buffer and reallocated only when the crop texture size changes.
    /// </summary>
    Color32[] m_ColorsDestData;
    /// <summary>
    /// 1024-byte output buffer for Decode, zeroed before every call so stale bytes cannot look like
    /// a result.
    /// </summary>
    byte[] m_ArrZbarResult;
    /// <summary>
    /// Offset of the scan area's bottom-left corner inside the displayed camera image, in screen
    /// pixels.
    /// </summary>
    float m_FDestImgX;
    float m_FDestImgY;
    /// <summary>
    /// The same offset divided by m_FShowImgScale, so it counts camera-frame pixels.
    /// </summary>
    int m_NPixelDestImgX;
    int m_NPixelDestImgY;
    float m_FDestWidth;
    float m_FDestHeight;
    /// <summary>
    /// True while the first-use tip dialog is up; touch handling in OnUpdate is skipped meanwhile.
    /// </summary>
    bool m_isCommonDlgActive;
    /// <summary>
    /// Filled lazily by DoWhenLogout through FindObjectOfType.
    /// </summary>
    static GuiQRCodeLoginDlg instanceCodeLoginDlg;

    // 扫描间隔
    const float m_FScanInterval = 0.5f;

    // 移动速度
    float fScrolMoveSpeed = 800;
    // 扫描条 移动的时间
    readonly float m_FScanLineMoveTime = 4;
    // 扫描条 初始位置
    Vector2 m_VectScanLinePos = new Vector2(0, 0);
    // 扫描条 渐变消失的时间
    readonly float m_FScanLineFadeOutTime = 1.0f;
    // 扫描条 颜色
    Color m_ScanLineColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    // 扫描出来的二维码结果
    string m_SQrCode = ""; 
    // 当前选中的Item
    int m_NCurrSelectIndex = -1;
    // 图片的缩放倍率
    float m_FShowImgScale = 1;
    /// <summary>
    /// Frame rate saved in Init before it is forced to 30, and put back in Leave.
    /// </summary>
    int m_NBackupFrameRate = 15;
    /// <summary>
    /// Handlers are registered for the object's whole lifetime and removed in OnDestroy, so each
    /// one checks activeInHierarchy itself before acting.
    /// </summary>
    private void Awake()
    {
        MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>((int)CppMsgId.QrCodeLoginResult, OnQrCodeLoginFinish);
        MessageHelper.AddListener(MessageName.PassportInfoHadReflash, new MessageHandler(ReflashPassportInfo));
        m_FMaxScanTime = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxQrCodeScanTime");
        MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>((int)CppMsgId.PassportKickBind, OnPassportKickBind);
    }
    private void OnDestroy()
    {
        MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsg.CppMsgStrInfo>((int)CppMsgId.QrCodeLoginResult, OnQrCodeLoginFinish);
        MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, new MessageHandler(ReflashPassportInfo));
        MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsg.CppMsgStrInfo>((int)CppMsgId.PassportKickBind, OnPassportKickBind);
    }

    /// <summary>
    /// Rebuilds the carousel when passport data changes, but only while the dialog is visible.
    /// </summary>
    private void ReflashPassportInfo()
    {
        if (gameObject.activeInHierarchy == true)
        {
            InitListItems();
        }
    }

    /// <summary>
    /// Stops the camera when a passport binding is kicked, if the dialog is visible.
    /// </summary>
    private void OnPassportKickBind(CppMsg.CppMsgStrInfo msg)
    {
        if (gameObject.activeInHierarchy == true)
        {
            StopCamera();
        }
    }
    // 初始化
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        m_isCommonDlgActive = false;
        // 设置当前选中位置
        if (!bIsReturn)
        {
            // A fresh open resets the index to -1 so that InitListItems selects the current
            // passport; returning from another dialog keeps the earlier selection.
            m_NCurrSelectIndex = -1;
        }
        // 初始化滚动条
        m_bScrolAutoMoving = false;
        m_BIsTouchInScrollView = false;

        //record base rotation
        baseRotation = transform.localRotation;

        // 备份movementType
        m_BackUpMoveType = srScrollView.movementType;

        // 初始化显示列表
        InitListItems();

        // 隐藏测试组件
        if (btnTest != null)
        {
            btnTest.gameObject.SetActive(false);
            edtTestCode.gameObject.SetActive(false);
        }
        
        // Saved before forcing 30 fps so that Leave can restore it.
        m_NBackupFrameRate = Application.targetFrameRate;
        Application.targetFrameRate = 30;

        if (!IsQRCodeTipNeverShow())
        {
            // InitListItems may already have started the camera through SelectPassportItem, so it
            // is stopped while the tip is shown; ShowQRCodeTip clears m_isCommonDlgActive and
            // starts the camera once the tip is answered.
            StopCamera();
            m_isCommonDlgActive = true;
            GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(20059), ShowQRCodeTip, ND.GET_STR(20058), ND.GET_STR(20061), ND.GET_STR(20060));
        }
        else
        {
            InitCamera();
        }
    }
    /// <summary>
    /// Undoes what Init changed: it restores the scroll movement type and frame rate, stops the
    /// camera and closes the floating tip.
    /// </summary>
    public override void Leave()
    {
        srScrollView.movementType = m_BackUpMoveType;
        StopCamera();
        GuiCommonDlg.Instance.guiQrCodeTip.Close();
        Application.targetFrameRate = m_NBackupFrameRate;
    }
    /// <summary>
    /// Uses Time.time for the scan-line phase, so the animation speed does not depend on the fixed
    /// step length.
    /// </summary>
    protected void FixedUpdate()
    {
        DoMoveScanLine();
    }
    protected override void OnUpdate()
    {
        base.OnUpdate();

        // Accepts a mouse press or the first touch beginning; these are ignored while the tip
        // dialog or the passport login dialog is open.
        if (!m_isCommonDlgActive && !GuiCommonDlg.Instance.dlgPassportLogin.gameObject.activeInHierarchy)
        {
            if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
            {
                OnTouchDown();
            }
        }      

        if (!m_isCommonDlgActive && !GuiCommonDlg.Instance.dlgPassportLogin.gameObject.activeInHierarchy)
        {
            if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
            {
                OnTouchUp();
            }
        }

        // Scanning and the automatic slide run every frame, even while those dialogs block touch
        // input.
        ScanQrCode();
        MoveScrollView();

        // The floating tip is shown only while this dialog is active and the no-network window
        // exists and is hidden; otherwise it is closed.
        if (gameObject.activeSelf && GuiCommonDlg.Instance.guiNotNetwork != null && GuiCommonDlg.Instance.guiNotNetwork.gameObject.activeSelf == false)
        {
            GuiCommonDlg.Instance.guiQrCodeTip.Show();
        }
        else
        {
            GuiCommonDlg.Instance.guiQrCodeTip.Close();
        }
    }
    #region QrCode Operation
    // 开启摄像机，准备进行图像扫描
    // 若已经开始，则不需要任何处理
    private void InitCamera()
    {
        // Every call starts a new scan session: it clears the code, resets both timers and hides
        // the timeout panel and both images until a frame is ready.
        m_SQrCode = "";
        m_FLastScanTime = Time.realtimeSinceStartup;
        m_FStartScanTime = Time.realtimeSinceStartup;
        ftStopScanTipPanel.gameObject.SetActive(false);
        imgDest.gameObject.SetActive(false);
        myCameraTexture.gameObject.SetActive(false);

        // Camera permission status comes from the native side and decides below whether the
        // texture is played or a message is shown.
        AVAuthorizationStatus AVStatus = CppInfoGetter.GetCameraStatus();

        // Reuse path: an existing texture is only played again when access is authorized.
        if (null != webCameraTexture)
        {
            if (AVAuthorizationStatus.AVAuthorizationStatusAuthorized == AVStatus)
            {
                imgDest.gameObject.SetActive(true);
                if (webCameraTexture.isPlaying == false)
                {
                    webCameraTexture.Play();
                }
            }
        }
        else
        {
            // With no camera at all, a message is shown, and its callback returns to the main
            // dialog.
            if (WebCamTexture.devices.Length == 0)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(10248, OnInitCamereFail, "");
                return;
            }
            // Takes the first device that is not front-facing; if every device faces front,
            // webCameraTexture stays null and message 10237 is shown.
            for (int i = 0; i < WebCamTexture.devices.Length; i++)
            {
                if (WebCamTexture.devices[i].isFrontFacing == false)
                {                
                    // The requested size is the center area's share of the screen, capped at 640
                    // by 960; for example, 1080 by 1152 pixels becomes 640 by 960.
                    float fWidth = (rtCenterArea.anchorMax.x - rtCenterArea.anchorMin.x) * Screen.width;
                    float fHeight = (rtCenterArea.anchorMax.y - rtCenterArea.anchorMin.y) * Screen.height;

                    if (fWidth > 640)
                    {
                        fWidth = 640;
                    }

                    if (fHeight > 960)
                    {
                        fHeight = 960;
                    }

                    // The capped height is passed as the requested width and the capped width as
                    // the requested height.
                    webCameraTexture = new WebCamTexture(WebCamTexture.devices[i].name, (int)fHeight, (int)fWidth);
                    myCameraTexture.transform.localScale = new Vector3(1, 1, 1);

                    if (null != webCameraTexture && AVStatus == AVAuthorizationStatus.AVAuthorizationStatusAuthorized)
                    {
                        imgDest.gameObject.SetActive(true);
                        webCameraTexture.Play();
                    }
                    break;
                }
            }
            if (webCameraTexture == null)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(10237, OnInitCamereFail, "");
            }
        }
        // A denied status shows the permission message, whose button leaves the dialog. An
        // authorized status with no native texture gets the same message and a stop. NotDetermined
        // and Restricted fall through with the camera unplayed.
        if ((null != webCameraTexture) && (AVStatus != AVAuthorizationStatus.AVAuthorizationStatusNotDetermined && AVStatus != AVAuthorizationStatus.AVAuthorizationStatusRestricted))
        {
            if (AVStatus == AVAuthorizationStatus.AVAuthorizationStatusDenied)
            {
                this.ShowNotAuthorizatedMsg();
                return;
            }
            if (AVStatus == AVAuthorizationStatus.AVAuthorizationStatusAuthorized)
            {
                if (webCameraTexture.GetNativeTexturePtr() == System.IntPtr.Zero)
                {
                    this.ShowNotAuthorizatedMsg();
                    this.StopCamera();
                }
            }
        }
    }

    /// <summary>
    /// Whichever button is pressed, the dialog is left through BtnReturnClick.
    /// </summary>
    private void OnNoCameraPerminsion(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        BtnReturnClick();
    }

    /// <summary>
    /// Returns to the main dialog after a camera failure message.
    /// </summary>
    private void OnInitCamereFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppMainDlg, null, AppMainScene.EnumSubDlg.MaxIndex, true);
    }
    // 关闭摄像机
    private void StopCamera()
    {
        if (webCameraTexture != null)
        {
            webCameraTexture.Stop();
        }
        StopMoveScanLine();
    }
    // 扫描二维码
    private void ScanQrCode()
    {
        // Scanning only happens for a passport in the NORMAL state; an invalid selection has
        // already stopped the camera in SelectPassportItem.
        if (m_CurrSelectInfo.state != CppMsg.CppMsgPassportInfo.PassportState.NORMAL)
        {
            return;
        }

        if (webCameraTexture != null && webCameraTexture.isPlaying)
        {
            float fCurrTime = Time.realtimeSinceStartup;

            // Ends the session after m_FMaxScanTime seconds and shows the panel whose touch
            // handler restarts scanning.
            if (fCurrTime - m_FStartScanTime >= m_FMaxScanTime)
            {
                StopCamera();
                ftStopScanTipPanel.gameObject.SetActive(true);
                return;
            }

            // One-time layout. It runs once because neither texture is ever cleared, so the sizes
            // from the first real frame are kept.
            if (textureScanResult == null && textureSource == null)
            {
                // Before real frames arrive, a Unity WebCamTexture reports a placeholder size of
                // 16 by 16, so layout waits until the width is larger.
                if (webCameraTexture.width <= 16)
                {
                    return;
                }
                textureSource = new Texture2D(webCameraTexture.width, webCameraTexture.height);

                RectTransform imageRect = myCameraTexture.gameObject.GetComponent<RectTransform>();

                float fCanvasWidth = (rtCenterArea.anchorMax.x - rtCenterArea.anchorMin.x) * Screen.width;
                float fCanvasHeight = (rtCenterArea.anchorMax.y - rtCenterArea.anchorMin.y) * Screen.height;

                // Canvas height is divided by camera width and canvas width by camera height. The
                // image is only enlarged, by the larger ratio. Example: a 640x480 camera with a
                // 1080x1152 area gives 1.8 and 2.25, so the scale is 2.25.
                float fWidthScale = fCanvasHeight / webCameraTexture.width;
                float fHeightScale = fCanvasWidth / webCameraTexture.height;

                m_FShowImgScale = 1;
                if (fWidthScale > 1 || fHeightScale > 1)
                {
                    m_FShowImgScale = (fWidthScale > fHeightScale ? fWidthScale : fHeightScale);
                }

                // Dividing by the canvas scaleFactor turns the scaled screen-pixel size into
                // canvas units for sizeDelta.
                imageRect.sizeDelta = new Vector2(webCameraTexture.width * m_FShowImgScale / myCameraTexture.canvas.scaleFactor,
                    webCameraTexture.height * m_FShowImgScale / myCameraTexture.canvas.scaleFactor);

                // Screen-pixel Y of the center area's middle, used to offset the image's X
                // position.
                float fCanvasScreenCenterY = Screen.height * rtCenterArea.anchorMin.y + fCanvasHeight / 2;
                imageRect.transform.position = new Vector3(rtScanArea.transform.position.x + 
                        (rtScanArea.transform.position.y - fCanvasScreenCenterY),
                        rtScanArea.transform.position.y,0 );

                rtMask.sizeDelta = new Vector2(imageRect.sizeDelta.x + 10, imageRect.sizeDelta.y + 10);
                rtMask.anchoredPosition = imageRect.anchoredPosition;

                myCameraTexture.texture = textureSource;

                // Bottom-left corner of the displayed camera image in screen pixels, found from
                // its center and the scaled frame size.
                float fCameraImageLeftX = myCameraTexture.transform.position.x - webCameraTexture.width * m_FShowImgScale / 2;
                float fCameraImageLeftY = myCameraTexture.transform.position.y - webCameraTexture.height * m_FShowImgScale / 2;

                // Scan area size converted from canvas units to screen pixels.
                m_FDestWidth = rtScanArea.sizeDelta.x * myCameraTexture.canvas.scaleFactor;
                m_FDestHeight = rtScanArea.sizeDelta.y * myCameraTexture.canvas.scaleFactor;
                float fDestLeftX = rtScanArea.transform.position.x - m_FDestWidth / 2;
                float fDestLeftY = rtScanArea.transform.position.y - m_FDestHeight / 2;

                m_FDestImgX = fDestLeftX - fCameraImageLeftX;
                m_FDestImgY = fDestLeftY - fCameraImageLeftY;

                // Dividing by the display scale maps screen offsets into camera pixels; for
                // example, 450 screen pixels at scale 2.25 become pixel 200.
                m_NPixelDestImgX = (int)(m_FDestImgX / m_FShowImgScale);
                m_NPixelDestImgY = (int)(m_FDestImgY / m_FShowImgScale);

                // The crop texture is the scan area in camera pixels. ARGB32 means
                // GetRawTextureData later yields 4 bytes per pixel for Decode.
                textureScanResult = new Texture2D((int)(m_FDestWidth / m_FShowImgScale), (int)(m_FDestHeight / m_FShowImgScale), TextureFormat.ARGB32, false);
                imgDest.texture = textureScanResult;


                rtShowImgPanel.transform.localRotation = baseRotation * Quaternion.AngleAxis(webCameraTexture.videoRotationAngle, Vector3.back);
            }

            // The first frame after layout closes any wait dialog and shows the camera image.
            if (myCameraTexture.gameObject.activeInHierarchy == false)
            {
                GuiCommonDlg.Instance.dlgWait.Close(false);
                myCameraTexture.gameObject.SetActive(true);
            }

            // If a copy fails, only a warning is logged; the decode below still runs on whatever
            // the crop texture already holds.
            try
            {
                if (m_ColorsCameraData == null || m_ColorsCameraData.Length != webCameraTexture.width * webCameraTexture.height)
                {
                    m_ColorsCameraData = new Color32[webCameraTexture.width * webCameraTexture.height];
                }

                webCameraTexture.GetPixels32(m_ColorsCameraData);
                textureSource.SetPixels32(m_ColorsCameraData);
                textureSource.Apply();

                if (m_ColorsDestData == null || m_ColorsDestData.Length != textureScanResult.width * textureScanResult.height)
                {
                    m_ColorsDestData = new Color32[textureScanResult.width * textureScanResult.height];
                }

                // Crops the scan area out of the full frame at the camera-pixel offset computed
                // during layout.
                CopyRect(m_ColorsCameraData, webCameraTexture.width, webCameraTexture.height, ref m_ColorsDestData,
                    m_NPixelDestImgX, m_NPixelDestImgY, textureScanResult.width, textureScanResult.height);
                textureScanResult.SetPixels32(m_ColorsDestData);
                textureScanResult.Apply();
            }
            catch (System.Exception ex)
            {
                LogModule.Warn("Get Sub Pixels When Scan QRCode,Excpetion:{0}", ex.Message);
            }

            // A decode is attempted at most every 0.5 s, and never while the carousel is sliding
            // or being touched.
            if (fCurrTime - m_FLastScanTime >= m_FScanInterval
                && m_bScrolAutoMoving == false
                && m_BIsTouchInScrollView == false)
            {
                // Restarts the scan line if a touch or slide stopped it.
                if (imgScanLine.gameObject.activeInHierarchy == false)
                {
                    StartMoveScanLine();
                }
                m_FLastScanTime = fCurrTime;
                m_SQrCode = "";
                ScanAndParseQrCode();

                if (!string.IsNullOrEmpty(m_SQrCode))
                {
                    // After a successful decode, the login is sent and the camera stopped, so the
                    // same code is not submitted again.
                    QrCodeLogin();
                    StopCamera();
                }
            }
        }
    }

    // 复制部分矩形区域数据
    // sour 源数据
    // nSourWidth 源图像宽度
    // nSourHeight 源图像高度
    // dest 输出数据
    // x,y,nWidth,nHeigth 矩形屈区域
    public void CopyRect(Color32[] sour, int nSourWidth, int nSourHeight, 
        ref Color32[] dest, int x, int y, int nWidth, int nHeigth)
    {
        // Any guard failure returns without touching dest, which keeps its previous contents.
        if (dest.Length > sour.Length)
        {
            return;
        }
        if (x + nWidth > nSourWidth)
        {
            return;
        }
        if (y + nHeigth > nSourHeight)
        {
            return;
        }
        // Mirrors the start row: with a 480-row source, y 100 and height 200, copying starts at
        // row 180.
        y = nSourHeight - y - nHeigth;

        // A start row of zero or less also returns without copying.
        if (y <= 0)
        {
            return;
        }
        for (int i = 0; i < nHeigth; i++)
        {
            // Each of the nHeigth rows copies nWidth contiguous pixels; dest rows are packed
            // nWidth apart.
            Array.Copy(sour, (i + y) * nSourWidth + x, dest, i * nWidth, nWidth);
        }
    }

    /// <summary>
    /// Decodes the current crop texture into m_SQrCode, which stays empty when nothing is found or
    /// an exception occurs.
    /// </summary>
    protected void ScanAndParseQrCode()
    {
        if (textureScanResult != null)
        {
            try
            {
                if (m_ArrZbarResult == null)
                {
                    m_ArrZbarResult = new byte[1024];
                }
                Array.Clear(m_ArrZbarResult, 0, m_ArrZbarResult.Length);
                byte[] bytesData = textureScanResult.GetRawTextureData();
                // The return value is used as the number of result bytes written into
                // m_ArrZbarResult.
                int nRetSize = Decode(textureScanResult.width, textureScanResult.height, bytesData, bytesData.Length, m_ArrZbarResult);

                // Two leading zero bytes mean no code was found. A return of 4 in that case is
                // silent, and any other value is logged.
                if (m_ArrZbarResult[0] == 0 && m_ArrZbarResult[1] == 0)
                {
                    if (nRetSize != 4)
                    {  
                        LogModule.LogDebug("ScanAndParseQRCode Zbar Return :{0}", nRetSize);
                    }
                    return;
                }

                // The first nRetSize result bytes are read as UTF-8 text.
                m_SQrCode = Encoding.UTF8.GetString(m_ArrZbarResult, 0, nRetSize);
            }
            catch (System.Exception)
            {
                m_SQrCode = "";
            }

            

        }
    }      
    #endregion

    #region Button Operation
    /// <summary>
    /// Native decoder loaded from the zbar library via P/Invoke; it receives the raw ARGB32 crop
    /// and writes its text into resultBuf.
    /// </summary>
    [DllImport("zbar")]
    public static extern int Decode(int nWidth, int nHeigth, byte[] imgData, int nLen, byte[] resultBuf);  
    
    /// <summary>
    /// Test controls are hidden in Init whenever btnTest is assigned.
    /// </summary>
    public Button btnTest;
    public InputField edtTestQrcode;
    public InputField edtTestCode;

    public Button btnLeft;
    public Button btnRight;

    public Transform ftUnValidPanel;
    public Text txtUnvalid;
    public Text txtBind99Secret;

    public Transform ftScrollTip;
    public Transform ftStopScanTipPanel;

    public Text result;
    
    public void BtnTest()
    {
    }
    /// <summary>
    /// Moves to the next higher index, stopping at the last filled item; SelectPassportItem then
    /// slides the carousel and restarts scanning.
    /// </summary>
    public void BtnLeftClick()
    {
        if (m_NCurrSelectIndex < m_NActiveItemCount - 1)
        {
            m_NCurrSelectIndex++;
            SelectPassportItem(m_NCurrSelectIndex);
        }
    }
    /// <summary>
    /// Moves to the next lower index, stopping at 0.
    /// </summary>
    public void BtnRightClick()
    {
        if (m_NCurrSelectIndex > 0)
        {
            m_NCurrSelectIndex--;
            SelectPassportItem(m_NCurrSelectIndex);
        }
    }   
    /// <summary>
    /// Sends a login command carrying the selected passport's name and the scanned code, then shows
    /// a wait dialog. Its 20-second timeout callback restarts the camera.
    /// </summary>
    private void QrCodeLogin()
    {
        if (m_NActiveItemCount > 0 && !string.IsNullOrEmpty(m_SQrCode))
        {
            CppMsgPassportInfo passportInfo = listItems[m_NCurrSelectIndex].GetInfo();

            if (passportInfo != null)
            {
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginDlg, EnumGuiEventType.Command, "login", passportInfo.passportName, m_SQrCode);

                GuiCommonDlg.Instance.dlgWait.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById((int)ContentsStrStringDef.STR_WARHORSE_WAIT),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById((int)ContentsStrStringDef.STR_CANCEL),
                    OnWaitServerReturnTimeOut, 20f, 1f);
            }
        }
    }

    void OnWaitServerReturnTimeOut(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        InitCamera();
    }

    /// <summary>
    /// The reply's infos[0] is either "success" or an error code. On success, infos[1] is a
    /// passport name, infos[2] a bind IP, and infos[3] is forwarded unchanged to the confirm
    /// dialog.
    /// </summary>
    private void OnQrCodeLoginFinish(CppMsg.CppMsgStrInfo msg)
    {
        if (gameObject.activeInHierarchy == false)
        {
            return;
        }
        GuiCommonDlg.Instance.dlgWait.Close(false);
        if (null != msg && msg.infos.Count >= 1)
        {
            if (msg.infos[0] == "success")
            {
                if (msg.infos.Count >= 4)
                {
                    string QrPassportName = msg.infos[1];
                    // The name is re-encoded from UTF-8 bytes through UTF-16 back into a string;
                    // if that fails, the error is logged and the received name is kept.
                    try
                    {
                        Encoding eG2312 = Encoding.UTF8;
                        byte[] bBase = eG2312.GetBytes(QrPassportName);
                        byte[] bUni = Encoding.Convert(eG2312, Encoding.Unicode, bBase, 0, bBase.Length);
                        QrPassportName = Encoding.Unicode.GetString(bUni);
                    }
                    catch(System.Exception ex)
                    {
                        LogModule.Error("OnQrCodeLoginFinish Translate GBK to Uni Except:{0}", ex.ToString());
                    }

                    string strBindIp = msg.infos[2];
                    CppMsgStrInfo info = new CppMsgStrInfo();
                    // The confirm dialog receives the selected passport name, the returned name,
                    // the IP and infos[3], and is told to return to this dialog.
                    info.infos.Add(listItems[m_NCurrSelectIndex].GetInfo().passportName);
                    info.infos.Add(QrPassportName);
                    info.infos.Add(strBindIp);
                    info.infos.Add(msg.infos[3]);

                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.QRCodeLoginConfirmDlg, info, AppMainScene.EnumSubDlg.QRCodeLoginDlg, false);
                    return;                    
                }
            }
            else
            {
                string errMsg = TranslateErrorCode.TranslateQrCodeLoginErrCode(msg.infos[0]);
                string strShowMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((int)ContentsStrStringDef.STR_PASSPORT_ADD_OR_LOGIN_FAIL), errMsg);
                int nErrcode = 0;
                // Only numeric codes are handled further; a non-numeric code, or a success reply
                // with fewer than four entries, ends with the camera still stopped.
                if (int.TryParse(msg.infos[0], out nErrcode))
                {
                    if (nErrcode == (int)Network.PassportAddResult.PSR_ALREADY_BIND)
                    {
                        // An already-bound passport gets an OK/Cancel choice handled by DoRebind.
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strShowMsg, DoRebind, "",ND.GET_STR(10329),ND.GET_STR(10330));
                        return;
                    }
                    else if (nErrcode == (int)Network.PassportAddResult.PSR_HAD_SECURE_LOCK)
                    {
                        // A secure-locked passport gets an OK/Cancel choice handled by
                        // DoSecureLock.
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strShowMsg , DoSecureLock, "", ND.GET_STR(10331),ND.GET_STR(10332));
                        return;
                    }
                    else
                    {
                        // Other codes show a message only when translation yields text; either
                        // way, OnQrCodeLoginFail restarts the camera.
                        if (string.IsNullOrEmpty(errMsg) == false)
                        {
                            GuiCommonDlg.Instance.dlgOk.ShowMsg(strShowMsg, OnQrCodeLoginFail, Singleton<GameContents>.Instance.strDefConfig.GetStrById((int)ContentsStrStringDef.STR_CONFIRM), 0);
                        }
                        else
                        {
                            OnQrCodeLoginFail(GuiCommonDlg.EnumCommonDlgResult.Ok);
                        }
                        return;
                    }
                }
                
            }
        }
    }
    /// <summary>
    /// Any dismissal of the failure message starts a new scan session.
    /// </summary>
    void OnQrCodeLoginFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        InitCamera();
    }
    #endregion

    #region ScanLine Operation
    /// <summary>
    /// Zero means the scan line is stopped; DoMoveScanLine checks this before animating.
    /// </summary>
    float m_FScanLineMoveBeginTime;
    float m_FScanLineMoveSpeed;
    float m_FScanFadeOutSpeed;

    /// <summary>
    /// Speed is the scan area height over 4 seconds; a 400-unit area moves 100 units per second.
    /// The fade runs at 1 alpha per second.
    /// </summary>
    void StartMoveScanLine()
    {
        imgScanLine.gameObject.SetActive(true);
        m_FScanLineMoveBeginTime = Time.time;
        m_FScanLineMoveSpeed = rtScanArea.sizeDelta.y / m_FScanLineMoveTime;
        m_FScanFadeOutSpeed = 1.0f / m_FScanLineFadeOutTime;
        m_ScanLineColor.a = 1.0f;
        imgScanLine.color = m_ScanLineColor;
        m_VectScanLinePos.y = 0;
        rtScanLine.anchoredPosition = m_VectScanLinePos;
    }
    /// <summary>
    /// Clearing the begin time makes DoMoveScanLine skip all work until StartMoveScanLine runs
    /// again.
    /// </summary>
    void StopMoveScanLine()
    {
        m_FScanLineMoveBeginTime = 0;
        imgScanLine.gameObject.SetActive(false);
    }

    /// <summary>
    /// Three phases. For the first 4 s the line slides down, clamped at the area bottom. For the
    /// next 1 s it stays at the bottom while alpha falls; at 4.5 s alpha is 0.5. After that the
    /// cycle restarts.
    /// </summary>
    void DoMoveScanLine()
    {
        if (Math.Abs(m_FScanLineMoveBeginTime) > 0.001)
        {
            float fMoveTime = Time.time - m_FScanLineMoveBeginTime;
            if (fMoveTime < m_FScanLineMoveTime)
            {
                m_VectScanLinePos.y = (0 - fMoveTime * m_FScanLineMoveSpeed);
                if (m_VectScanLinePos.y < rtScanArea.sizeDelta.y * -1)
                {
                    m_VectScanLinePos.y = rtScanArea.sizeDelta.y * -1;
                }                
                rtScanLine.anchoredPosition = m_VectScanLinePos;
            }
            else if (fMoveTime < m_FScanLineMoveTime + m_FScanLineFadeOutTime)
            {
                m_VectScanLinePos.y = -rtScanArea.sizeDelta.y;
                rtScanLine.anchoredPosition = m_VectScanLinePos;

                m_ScanLineColor.a = 1.0f - m_FScanFadeOutSpeed * (fMoveTime - m_FScanLineMoveTime);
                if (m_ScanLineColor.a < 0)
                {
                    m_ScanLineColor.a = 0;
                }
                imgScanLine.color = m_ScanLineColor;
            }
            else
            {
                StartMoveScanLine();
            }
        }
    }
    #endregion

    #region ItemList Operation
    /// <summary>
    /// With no bound passports, a message is shown, and its OK leaves through DoReturn.
    /// </summary>
    public void InitListItems()
    {
        if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() <= 0)
        {
            GuiCommonDlg.Instance.dlgOk.ShowMsg(10180, DoReturn, "");
            return;
        }
        // item 初始化
        if (null == leListItems && null == listItems)
        {            
            int nMaxBindCnt = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");
            if (nMaxBindCnt >= 1)
            {
                // Each item is made exactly as wide as the scroll view, so one item fills the view
                // per step.
                leListItemTemplate.preferredWidth = rtScrollView.rect.width;
                leListItems = new LayoutElement[nMaxBindCnt];
                listItems = new GuiQrPassportItem[nMaxBindCnt];
                leListItems[0] = leListItemTemplate.gameObject.GetComponent<LayoutElement>();
                listItems[0] = leListItemTemplate.gameObject.GetComponent<GuiQrPassportItem>();
                for (int i = 1; i < nMaxBindCnt; i++)
                {
                    // Clones are parented to the scroll content, and their scale is reset to one.
                    GameObject goListItem = Instantiate(leListItemTemplate.gameObject);
                    leListItems[i] = goListItem.GetComponent<LayoutElement>();
                    listItems[i] = goListItem.GetComponent<GuiQrPassportItem>();
                    // 关联parent
                    Transform tfSelf = goListItem.GetComponent<Transform>();
                    if (tfSelf != null)
                    {
                        Transform tfParent = rtScrollContent;
                        tfSelf.SetParent(tfParent);
                        tfSelf.localScale = Vector3.one;
                    }
                }
            }
        }

        // All slots are hidden first, so only passports found in this pass stay visible.
        for (int i = 0; i < leListItems.Length; i++)
        {
            leListItems[i].gameObject.SetActive(false);
        }

        m_NActiveItemCount = 0;
        int nSelectIndex = 0;
        // Null infos are skipped, so a slot index can differ from the PassportInfoMgr index;
        // filling also stops at the slot count. The current passport's slot becomes the default
        // selection, otherwise slot 0.
        for (int i = 0; i < Singleton<PassportInfoMgr>.Instance.GetBingPassportCount(); i++)
        {
            CppMsgPassportInfo currInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(i);
            if (currInfo != null && m_NActiveItemCount < listItems.Length)
            {
                listItems[m_NActiveItemCount].gameObject.SetActive(true);
                listItems[m_NActiveItemCount].SetInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(i));
                if (currInfo.bIsCurrPassport)
                {
                    nSelectIndex = m_NActiveItemCount;
                }
                m_NActiveItemCount++;
            }
        }

        // 设置当前的选中Item
        if (m_NCurrSelectIndex == -1 || m_NCurrSelectIndex >= Singleton<PassportInfoMgr>.Instance.GetBingPassportCount())
        {
            SelectPassportItem(nSelectIndex);
        }
        else
        {
            SelectPassportItem(m_NCurrSelectIndex);
        }

        // The swipe tip appears only with two or more items, until BtnHideScroolTip has stored its
        // key.
        if (m_NActiveItemCount >= 2)
        {
            if (PlayerPrefs.HasKey("QrLogin_HideScroolTip"))
            {
                ftScrollTip.gameObject.SetActive(false);
            }
            else
            {
                ftScrollTip.gameObject.SetActive(true);
            }
        }
        else
        {
            ftScrollTip.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Tests Input.mousePosition against the scroll view; a press inside it stops the slide and the
    /// scan line and records the start X.
    /// </summary>
    private void OnTouchDown()
    {
        m_BIsTouchInScrollView = RectTransformUtility.RectangleContainsScreenPoint(rtScrollView, Input.mousePosition);
        LogModule.LogDebug("result:{0}", m_BIsTouchInScrollView);
        if (m_BIsTouchInScrollView)
        {
            StopMoveScrollView();
            StopMoveScanLine();
            m_FTouchDownX = Input.mousePosition.x;
        }
    }
    /// <summary>
    /// Snaps to a neighbour on release. A rightward move selects the lower index; any other move,
    /// including none, selects the higher one. SelectPassportItem clamps the result.
    /// </summary>
    private void OnTouchUp()
    {
        if (m_BIsTouchInScrollView && m_NActiveItemCount > 0)
        {
            if (rtScrollContent != null)
            {
                float fItemWidth = leListItems[0].preferredWidth;
                // If the content is dragged past the first item, the first item is selected. If it
                // is dragged past the last item, the last one is selected.
                if (rtScrollContent.anchoredPosition.x >= 0)
                {
                    m_NCurrSelectIndex = 0;
                }
                else if (rtScrollContent.anchoredPosition.x < (-fItemWidth * m_NActiveItemCount))
                {
                    m_NCurrSelectIndex = m_NActiveItemCount - 1;
                }
                else
                {
                    if (Input.mousePosition.x > m_FTouchDownX)
                    {
                        m_NCurrSelectIndex--;
                    }
                    else
                    {
                        m_NCurrSelectIndex++;
                    }                    
                }
                SelectPassportItem(m_NCurrSelectIndex);
            }
        }
        m_BIsTouchInScrollView = false;
    }

    /// <summary>
    /// Clamps the index, slides toward it and shows only the arrows that can still move. Example:
    /// width 600 and index 2 give target X -1200.
    /// </summary>
    private void SelectPassportItem(int nIndex)
    {
        m_CurrSelectInfo = null;
        if (nIndex < 0)
        {
            nIndex = 0;
        }

        if (nIndex >= m_NActiveItemCount)
        {
            nIndex = m_NActiveItemCount - 1;
        }

        m_NCurrSelectIndex = nIndex;
        float fItemWidth = leListItems[0].preferredWidth;
        m_ScrolContentDestX = (fItemWidth * nIndex) * -1;

        StartMoveScrollView();

        btnLeft.gameObject.SetActive(m_NCurrSelectIndex == (m_NActiveItemCount - 1) ? false : true);
        btnRight.gameObject.SetActive(m_NCurrSelectIndex == 0 ? false : true);

        m_CurrSelectInfo = listItems[m_NCurrSelectIndex].GetInfo();
        // An invalid passport shows its panel and stops the camera; any other state hides the
        // panel and starts a fresh scan session.
        if (m_CurrSelectInfo.state == CppMsg.CppMsgPassportInfo.PassportState.UNVALID)
        {
            ftUnValidPanel.gameObject.SetActive(true);
            txtUnvalid.gameObject.SetActive(true);
            txtBind99Secret.gameObject.SetActive(false);            
            StopCamera();
        }
        else
        {
            ftUnValidPanel.gameObject.SetActive(false);
            InitCamera();
        }
    }

    /// <summary>
    /// Speed gets the sign of the direction to the target. Unrestricted movement keeps the
    /// ScrollRect from clamping or springing the content while code positions it.
    /// </summary>
    private void StartMoveScrollView()
    {
        m_bScrolAutoMoving = true;
        m_fMoveScrollBeginTime = Time.realtimeSinceStartup;
        m_fScrollContentBeginX = rtScrollContent.anchoredPosition.x;

        if (m_fScrollContentBeginX > m_ScrolContentDestX)
        {
            fScrolMoveSpeed = System.Math.Abs(fScrolMoveSpeed) * -1;
        }
        else
        {
            fScrolMoveSpeed = System.Math.Abs(fScrolMoveSpeed);
        }
        srScrollView.movementType = ScrollRect.MovementType.Unrestricted;
        StopMoveScanLine();
    }

    private void StopMoveScrollView()
    {
        m_bScrolAutoMoving = false;
        srScrollView.movementType = m_BackUpMoveType;
    }
    // 移动滚动条
    private void MoveScrollView()
    {
        if (m_bScrolAutoMoving)
        {
            float fDiffTime = Time.realtimeSinceStartup - m_fMoveScrollBeginTime;
            float fDestX = m_fScrollContentBeginX + fDiffTime * fScrolMoveSpeed;
            bool bIsStopMove = false;
            if (fScrolMoveSpeed > 0)
            {
                if (fDestX > m_ScrolContentDestX)
                {
                    bIsStopMove = true;
                    fDestX = m_ScrolContentDestX;
                }
            }
            else
            {
                if (fDestX < m_ScrolContentDestX)
                {
                    bIsStopMove = true;
                    fDestX = m_ScrolContentDestX;
                }
            }
            rtScrollContent.anchoredPosition = new Vector2(fDestX, rtScrollContent.anchoredPosition.y);
            if (bIsStopMove)
            {
                StopMoveScrollView();
            }
        }
    }

    /// <summary>
    /// Only the key's presence is checked in InitListItems, so the stored value does not matter.
    /// </summary>
    public void BtnHideScroolTip()
    {
        ftScrollTip.gameObject.SetActive(false);
        PlayerPrefs.SetInt("QrLogin_HideScroolTip", 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Touching the timeout panel hides it and starts a new scan session.
    /// </summary>
    public void OnTouchStopScanTipPanel()
    {
        ftStopScanTipPanel.gameObject.SetActive(false);
        InitCamera();
    }
    #endregion
    #region Enter and Exit
    /// <summary>
    /// Only the OK result leaves the dialog.
    /// </summary>
    private void DoReturn(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            BtnReturnClick();
        }
    }

    /// <summary>
    /// Starts scanning when the given status is "success"; any other status shows the camera
    /// permission message.
    /// </summary>
    public void OpenCamera(string strStatus)
    {
        if ("success" == strStatus)
        {
            InitCamera();
        }
        else
        {
            ShowNotAuthorizatedMsg();
        }
    }
    /// <summary>
    /// Static hook that finds the dialog once, caches it, and stops its camera if one exists.
    /// </summary>
    public static void DoWhenLogout()
    {
        if (instanceCodeLoginDlg == null)
        {
            instanceCodeLoginDlg = FindObjectOfType(typeof(GuiQRCodeLoginDlg)) as GuiQRCodeLoginDlg;
        }

        if (instanceCodeLoginDlg != null)
        {
            instanceCodeLoginDlg.StopCamera();
        }
    }
    #endregion
    /// <summary>
    /// Show not authorizated message.
    /// </summary>
    public void ShowNotAuthorizatedMsg()
    {
        GuiCommonDlg.Instance.dlgOk.ShowMsg(ND.GET_STR(10269), OnNoCameraPerminsion, "", 0);
    }

    /// <summary>
    /// OK opens the add-passport dialog for the selected passport and returns here afterwards;
    /// Cancel restarts scanning.
    /// </summary>
    private void DoRebind(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            if (m_CurrSelectInfo != null)
            {
                CppMsgStrInfo info = new CppMsgStrInfo();
                info.infos.Add(m_CurrSelectInfo.passportName);
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, info, AppMainScene.EnumSubDlg.QRCodeLoginDlg, false);
            }
        }
        else
        {
            InitCamera();
        }
    }

    /// <summary>
    /// OK opens the secret-lock dialog for the selected passport and returns here afterwards;
    /// Cancel restarts scanning. OK with no selection does nothing.
    /// </summary>
    private void DoSecureLock(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            if (m_CurrSelectInfo != null)
            {
                CppMsgStrInfo info = new CppMsgStrInfo();
                info.infos.Add(m_CurrSelectInfo.passportName);
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretLockDlg, info, AppMainScene.EnumSubDlg.QRCodeLoginDlg, false);
                return;
            }
        }
        else
        {
            InitCamera();
        }
    }

    /// <summary>
    /// Any answer unblocks touch input and starts the camera; Cancel also records that the tip
    /// should not be shown again.
    /// </summary>
    private void ShowQRCodeTip(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        m_isCommonDlgActive = false;
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Cancel)
        {
            SetQRCodeTipNeverShow();
        }
        InitCamera();
    }
    
    /// <summary>
    /// Reads a per-account QRCode.txt under the persistent data path. The directory is created if
    /// needed. Only a first line that parses to a positive number returns true; a missing, empty or
    /// unreadable file returns false.
    /// </summary>
    private bool IsQRCodeTipNeverShow()
    {
        bool result = false;

        string FilePath = PahtUtils.PersistentDataPath() + "/";
        string FileName = "QRCode.txt";
        string Account = CppInfoGetter.GetCurrBoxAccount();
        string Dir = FilePath + Account;
        FileUtils.CheckTargetDirectory(Dir);
        string totalPath = Dir + "/" + FileName;

        if (FileUtils.IsFileExist(totalPath))
        {
            ArrayList LineList = null;

            if (FileUtils.ReadStringFromFile(totalPath, ref LineList))
            {
                if (LineList.Count > 0)
                {
                    int number = 0;
                    int.TryParse(LineList[0] as string, out number);

                    if (number > 0)
                    {
                        result = true;
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Writes "1" to the same per-account file, which IsQRCodeTipNeverShow then reads as true.
    /// </summary>
    private void SetQRCodeTipNeverShow()
    {
        string FilePath = PahtUtils.PersistentDataPath() + "/";
        string FileName = "QRCode.txt";
        string Account = CppInfoGetter.GetCurrBoxAccount();
        string Dir = FilePath + Account;

        FileUtils.CheckTargetDirectory(Dir);
        FileUtils.WriteStringToFile(Dir + "/" + FileName, "1");
    }
}
