/*
 * Detail window for one task. Init takes the task id from the first string of its init info, looks
 * the task up in TaskManager and its config by type, and fills the title, award, description,
 * buttons and progress bar. Its buttons send start or award requests for that task. Init is the
 * only place that selects the task, so the buttons act on whatever task the last Init found.
 */
using System;
using UnityEngine;

using NetMsg;
using UnityEngine.UI;
using MyGUI.GUICtrl;

public class WndTaskInfo : GUIBaseWindow
{
    public Text mTitle;
    public Text mAward;
    public Text mDescribe;
    public Text mState;
    public Text mProcessVaule;
    public Slider mSlider;
    public Button mBtnStartTask;
    public Button mBtnContinueTask;
    public Button mBtnAwardtTask;
    public CtrlNumber ctrlNumber;

    private MsgTaskInfo msgTaskInfo = null;

    private DataConfig.TaskImformation taskImformationTmp = null;

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // With null or empty init info, the task from a previous Init is kept and shown again.
        if (initInfo != null && initInfo.infos.Count > 0)
        {
            uint nId = 0;
            try
            {
                // A string that does not parse as a uint is logged and leaves the id at 0, which
                // is then looked up like any other id.
                nId = Convert.ToUInt32(initInfo.infos[0]);
            }
            catch (System.Exception e)
            {
               LogModule.Warn("WndTaskInfo Init Convert.ToInt32 Except:{0}", e.ToString());
            }
           msgTaskInfo = Singleton<GameManager>.Instance.taskManager.GetTaskInfoByID(nId);
        }

        if (msgTaskInfo != null)
        {
            // The config entry is kept in a field for FlushProcess, which uses its parameter as
            // the target count.
            taskImformationTmp = Singleton<GameContents>.Get().taskImformationConfig.GetTaskInfoByTasktype(msgTaskInfo.tasktype);
            if (taskImformationTmp != null)
            {
                mTitle.text = taskImformationTmp.title;
                ctrlNumber.SetValue((int)taskImformationTmp.award);
                mAward.text = taskImformationTmp.award.ToString();
                mDescribe.text = taskImformationTmp.describe;
            }
            else
            {
                LogModule.Warn("任务没配置 任务tasktype{0}", msgTaskInfo.tasktype);
            }
            FlushState();
            FlushProcess();
        }
    }

    /// <summary>
    /// Uses the same button rules as the list row: one button per state, with the award button
    /// visible but disabled once AWARDED.
    /// </summary>
    private void FlushState()
    {
        if (msgTaskInfo != null)
        {
            if (msgTaskInfo.state == MsgTaskInfo.State.NOT_START)
            {
                mBtnStartTask.gameObject.SetActive(true);
                mBtnContinueTask.gameObject.SetActive(false);
                mBtnAwardtTask.gameObject.SetActive(false);
            }
            else if (msgTaskInfo.state == MsgTaskInfo.State.STARTED)
            {
                mBtnStartTask.gameObject.SetActive(false);
                mBtnContinueTask.gameObject.SetActive(true);
                mBtnAwardtTask.gameObject.SetActive(false);
            }
            else if (msgTaskInfo.state == MsgTaskInfo.State.FINISHED)
            {
                mBtnStartTask.gameObject.SetActive(false);
                mBtnContinueTask.gameObject.SetActive(false);
                mBtnAwardtTask.interactable = true;
                mBtnAwardtTask.gameObject.SetActive(true);
            }
            else if (msgTaskInfo.state == MsgTaskInfo.State.AWARDED)
            {
                mBtnStartTask.gameObject.SetActive(false);
                mBtnContinueTask.gameObject.SetActive(false);
                mBtnAwardtTask.interactable = false;
                mBtnAwardtTask.gameObject.SetActive(true);
            }
        }
    }

    private void FlushProcess()
    {
        // Reset first so the bar reads empty when either lookup has failed.
        mSlider.value = 0;
        if (taskImformationTmp != null && msgTaskInfo != null)
        {
            // Progress is step divided by the configured parameter. For example, step 2 with
            // parameter 5 gives 0.4 and the text 2/5. A zero parameter is a float division, so it
            // gives an infinite or NaN value rather than an exception.
            mSlider.value = (float)(msgTaskInfo.step / (float)taskImformationTmp.parameter);
            // All four known states print the same text; any other state leaves the previous text
            // in place.
            if (msgTaskInfo.state == MsgTaskInfo.State.NOT_START)
            {
                mProcessVaule.text = string.Format("{0}/{1}", msgTaskInfo.step, taskImformationTmp.parameter);
            }
            else if (msgTaskInfo.state == MsgTaskInfo.State.STARTED)
            {
                mProcessVaule.text = string.Format("{0}/{1}", msgTaskInfo.step, taskImformationTmp.parameter);
            }
            else if (msgTaskInfo.state == MsgTaskInfo.State.FINISHED)
            {
                mProcessVaule.text = string.Format("{0}/{1}", msgTaskInfo.step, taskImformationTmp.parameter);
            }
            else if (msgTaskInfo.state == MsgTaskInfo.State.AWARDED)
            {
                mProcessVaule.text = string.Format("{0}/{1}", msgTaskInfo.step, taskImformationTmp.parameter);
            }
        }
    }

    /// <summary>
    /// Start and continue send the same start request, with 0 as the second argument.
    /// </summary>
    public void BtnStartTask()
    {
        if (msgTaskInfo != null)
        {
            AppLogic.MsgStartTaskC2SHandler.StartTask(msgTaskInfo.idtask, 0);
        }
    }

    public void BtnContinueTask()
    {
        if (msgTaskInfo != null)
        {
            AppLogic.MsgStartTaskC2SHandler.StartTask(msgTaskInfo.idtask, 0);
        }
    }

    public void BtnGetTaskAward()
    {
        if (msgTaskInfo != null)
        {
            AppLogic.MsgGetTaskAwardC2SHandler.GetTaskAward(msgTaskInfo.idtask);
        }
    }
}
