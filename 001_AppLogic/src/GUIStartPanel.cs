/*
 * Drives the startup progress screen by polling ResManager's update state machine every frame.
 * Update notices when ResManager.Instance.CurUpdateStep changes, then picks a target progress
 * value and a status text for the new step. On Finish it maps CurUpdateResult to an error message.
 * During DownloadRes and ReleaseRes it recomputes the target each frame from the size counters.
 * The slider eases toward m_NextProgressValue by at most m_CurSpeed per frame, and the loading
 * object is hidden only when the slider reaches 1 after a successful update.
 */
using System.Collections.Generic;
using System.Collections;
using GameLogic;
using UnityEngine;
using UnityEngine.UI;
using Network;

public class GUIStartPanel : MonoBehaviour
{
    public GameObject loadingGo;
    public Slider progressSlider;
    public Text progressText;

    /// <summary>
    /// Target the slider eases toward. Update only ever raises the slider toward it, so a lower
    /// target leaves the slider where it is.
    /// </summary>
    private float m_NextProgressValue;
    /// <summary>
    /// Set on Finish. It stays true only for UpdateResult.Success, so the loading object stays
    /// visible after any failure or a forced app update.
    /// </summary>
    private bool m_UpdatedSuccess;

    /// <summary>
    /// Step seen on an earlier frame; comparing against it makes the per-step switch run once per
    /// transition. It starts at the enum's default value, so if CurUpdateStep already equals that
    /// default, its case does not run.
    /// </summary>
    private ResManager.UpdateStep m_LastUpdateStep;

    /// <summary>
    /// Maximum slider increase per frame; at 0.03 the bar needs 34 frames to go from 0 to 1.
    /// </summary>
    private float m_CurSpeed = 0.03f;

    /// <summary>
    /// Status texts for progressText; StrStartDownloadRes is only written to the log.
    /// </summary>
    readonly string StrInitEnviroment = "初始化环境中...";
    readonly string StrCheckVersionInfo = "正在检查资源版本信息";
    readonly string StrGetResFileList = "正在获取资源文件列表";
    readonly string StrCompareRes = "正在比对资源";
    readonly string StrStartDownloadRes = "开始下载资源...";
    readonly string StrPrepareRes = "更新成功，正在准备资源";

    /// <summary>
    /// Failure texts, picked in the Finish case of Update according to CurUpdateResult.
    /// </summary>
    readonly string StrErrorDownloadRemoteVersionFile = "下载远程版本文件失败！";
    readonly string StrErrorRemoteVersionFileFormat = "下载远程版本文件失败！";
    readonly string StrErrorLocalDependFile = "下载本地依赖文件失败！";
    readonly string StrErrorLocalFile = "下载本地文件失败！";
    readonly string StrErrorRemoteDependFile = "下载远程依赖文件失败！";
    readonly string StrErrorRemoteUpdateFile = "下载远程信息文件失败！";
    readonly string StrErrorDownloadFile = "下载文件失败！";
    readonly string StrErrorWriteVersionFile = "生成版本文件失败！";
    readonly string StrErrorPrepareRes = "准备资源失败！";

    readonly string StrErrorCacheDependFileFail = "获取缓存依赖文件失败";
    readonly string StrErrorCacheUpdateFileFail = "加载缓存更新文件失败";
    readonly string StrCheckRemoteResNotConsistency = "后台资源更新中，跳过此次更新";

    void Awake()
    {        
        // Shows the loading object and zeroes the slider before the first Update runs.
        SetLoaded(false);
        progressSlider.value = 0;
    }

    private IEnumerator Start()
    {
        yield return new WaitForEndOfFrame();
    }   

    private void SetLoaded(bool loaded)
    {        
        // loaded true hides loadingGo, false shows it.
        loadingGo.SetActive(!loaded);
    }
    
    private void SetNextProgress(float value)
    {
        m_NextProgressValue = value;
    }

    private void SetProgressText(string text)
    {
        if (progressText != null)
        {
            // While ResManager is in ReleaseRes the given text is replaced by StrInitEnviroment,
            // including the extraction percentage that Update builds for that step.
            if (ResManager.UpdateStep.ReleaseRes == ResManager.Instance.CurUpdateStep)
                progressText.text = StrInitEnviroment;
            else
                progressText.text = text;
            // Resizes the label's width to preferredWidth and keeps its height, so the rect fits
            // the new text.
            progressText.rectTransform.sizeDelta = new Vector2(progressText.preferredWidth, progressText.rectTransform.sizeDelta.y);
        }
    }

    void Update()
    {
        // The switch runs only on the frame the step changes; the blocks after it run every frame.
        if (m_LastUpdateStep != ResManager.Instance.CurUpdateStep)
        {
            switch (ResManager.Instance.CurUpdateStep)
            {
                case ResManager.UpdateStep.CheckVersion:
                    SetNextProgress(0f);
                    SetProgressText(StrCheckVersionInfo);
                    break;
                case ResManager.UpdateStep.GetFileList:
                    SetNextProgress(0.1f);
                    SetProgressText(StrGetResFileList);
                    break;
                case ResManager.UpdateStep.CompareRes:
                    SetNextProgress(0.2f);
                    SetProgressText(StrCompareRes);
                    break;
                case ResManager.UpdateStep.DownloadRes:
                    // No target is set here, because the DownloadRes block below recomputes it
                    // every frame.
                    LogModule.Info(StrStartDownloadRes);
                    break;
                case ResManager.UpdateStep.PrepareResources:
                    {
                        SetNextProgress(0.95f);
                        SetProgressText(StrPrepareRes);
                    }
                    break;
                case ResManager.UpdateStep.Finish:
                    // The target goes to 1 before the result is checked. Every result except
                    // Success and ForceUpdateAppVersion clears the success flag and shows an
                    // error. A result missing from the inner switch leaves errorStr empty, so only
                    // the failure prefix appears.
                    SetNextProgress(1f);
                    m_UpdatedSuccess = true;
                    if (ResManager.Instance.CurUpdateResult != ResManager.UpdateResult.Success && ResManager.Instance.CurUpdateResult != ResManager.UpdateResult.ForceUpdateAppVersion)
                    {
                        m_UpdatedSuccess = false;
                        string errorStr = string.Empty;
                        switch (ResManager.Instance.CurUpdateResult)
                        {
                            case ResManager.UpdateResult.GetVersionFileFail:
                                errorStr = StrErrorDownloadRemoteVersionFile;
                                break;
                            case ResManager.UpdateResult.GetVersionFileFormatFail:
                                errorStr = StrErrorRemoteVersionFileFormat;
                                break;
                            case ResManager.UpdateResult.GetLoacalDependFileFail:
                                errorStr = StrErrorLocalDependFile;
                                break;
                            case ResManager.UpdateResult.GetLoacalFileFail:
                                errorStr = StrErrorLocalFile;
                                break;
                            case ResManager.UpdateResult.GetRemoteDependFileFail:
                                errorStr = StrErrorRemoteDependFile;
                                break;
                            case ResManager.UpdateResult.GetRemoteUpdateFileFail:
                                errorStr = StrErrorRemoteUpdateFile;
                                break;
                            case ResManager.UpdateResult.DownloadFail:
                                errorStr = StrErrorDownloadFile;
                                break;
                            case ResManager.UpdateResult.GenerateVersionFileFail:
                                errorStr = StrErrorWriteVersionFile;
                                break;
                            case ResManager.UpdateResult.PrepareResourcesFail:
                                errorStr = StrErrorPrepareRes;
                                break;
                            case ResManager.UpdateResult.GetCacheDependFileFail:
                                errorStr = StrErrorCacheDependFileFail;
                                break;
                            case ResManager.UpdateResult.GetCacheUpdateFileFail:
                                errorStr = StrErrorCacheUpdateFileFail;
                                break;
                            case ResManager.UpdateResult.CheckRemoteVersionNumNotConsistency:
                                errorStr = StrCheckRemoteResNotConsistency;
                                break;
                        }
                        SetProgressText("更新失败，原因：" + errorStr);
                    }
                    // A forced app update also blocks completion, with its own message instead of
                    // an error.
                    if (ResManager.Instance.CurUpdateResult == ResManager.UpdateResult.ForceUpdateAppVersion)
                    {
                        m_UpdatedSuccess = false;
                        SetProgressText("请先更新APP程序");
                    }
                    break;
                case ResManager.UpdateStep.ReleaseRes:
                    break;

            }

            m_LastUpdateStep = ResManager.Instance.CurUpdateStep;
        }

        if (m_LastUpdateStep == ResManager.UpdateStep.ReleaseRes)
        {
            // Maps totalSizeUpdated/totalSize straight onto 0..1. For example, 300 of 1200 gives
            // 0.25, and the 0% format shows it as 25%. With a zero total the value stays 0 instead
            // of dividing by zero.
            float value = 0f;
            if (!Mathf.Approximately(ResManager.Instance.totalSize, 0f))
                value =  ResManager.Instance.totalSizeUpdated * 1f / ResManager.Instance.totalSize;
            SetNextProgress(value);

            string progress = string.Format("正在解压{0:0%}", value);
            SetProgressText(progress);

            // While the target is at 1 in this step, the slider is put back to 0 on each frame
            // before the easing below adds one step. It therefore stays at m_CurSpeed, and the
            // completion check cannot fire here.
            if (m_NextProgressValue >= 1)
                progressSlider.value = 0f;
        }

        if (m_LastUpdateStep == ResManager.UpdateStep.DownloadRes)
        {
            // Download fills 0.2 to 0.7 of the bar as 0.2 + 0.5 × fraction. For example, 512 of
            // 2048 gives 0.2 + 0.125 = 0.325. With a zero total the bar stays at 0.2.
            float value = 0.2f;
            if (!Mathf.Approximately(ResManager.Instance.totalSize, 0f))
                value = 0.2f + 0.5f * (ResManager.Instance.totalSizeUpdated * 1f / ResManager.Instance.totalSize);
            SetNextProgress(value);

            // Integer division by 1024, and anything under 1024 is shown as 1. For example, 500
            // and 3000 are shown as 1K/2K.
            int totalUpdated = ResManager.Instance.totalSizeUpdated / 1024;
            if (totalUpdated <= 0)
                totalUpdated = 1;
            int total = ResManager.Instance.totalSize / 1024;
            if (total <= 0)
                total = 1;
            string progress = string.Format("正在下载{0}K/{1}K", totalUpdated, total);
            SetProgressText(progress);
        }
        // Adds the smaller of delta and m_CurSpeed, so the bar never passes the target. At 0.9
        // with target 0.95 it adds 0.05; at 0.5 it adds 0.03.
        float currentProgressValue = progressSlider.value;
        float delta = m_NextProgressValue - currentProgressValue;
        if (delta > 0)
        {
            if (m_CurSpeed > delta)
                progressSlider.value += delta;
            else
                progressSlider.value += m_CurSpeed;

            // Hides the loading object only when the bar is full and Finish has set
            // m_UpdatedSuccess.
            if (progressSlider.value >= 1 && m_UpdatedSuccess)
                SetLoaded(true);
        }
    }
}
