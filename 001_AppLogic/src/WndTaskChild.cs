/*
 * One row of the task list. It binds to the TaskManager entry at its cell index, shows the
 * configured title and the button that fits the task state, and sends the matching request when
 * clicked. Flush must run before BtnClick, since the click acts on the task captured by the last
 * Flush.
 */
using UnityEngine;

using NetMsg;
using UnityEngine.UI;

class WndTaskChild : ViewCell
{
    public Text mTitle;
    public Button mBtnStartTask;
    public Button mBtnContinueTask;
    public Button mBtnAwardtTask;

    private MsgTaskInfo msgTaskInfo = null;

    public override void Flush(int nFlush = 0)
    {
        gameObject.name = mIndex.ToString();

       msgTaskInfo = Singleton<GameManager>.Instance.taskManager.GetTaskInfoByIndex(mIndex);
        if (msgTaskInfo != null)
        {
            // Stores the row index in the task's data field, so the task carries the row it was
            // last shown in.
            msgTaskInfo.data = (uint)mIndex;
            DataConfig.TaskImformation taskImformationTmp = Singleton<GameContents>.Get().taskImformationConfig.GetTaskInfoByTasktype(msgTaskInfo.tasktype);
            if (taskImformationTmp != null)
            {
                mTitle.text = taskImformationTmp.title;
            }
            else
            {
                // Without a config entry, the title falls back to a localized format string filled
                // with the task type number.
                mTitle.text = string.Format(ND.GET_STR(30725), msgTaskInfo.tasktype);
            }
            FlushState();
        }
    }

    /// <summary>
    /// One of the three buttons is active for each known state. The award button stays visible
    /// after AWARDED but stops taking clicks, and any other state leaves the buttons as they were.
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

    public void BtnClick()
    {
        if (msgTaskInfo != null)
        {
            if (msgTaskInfo.state == MsgTaskInfo.State.NOT_START)
            {
                // A NOT_START task opens the notice dialog unless a setting for its type has a
                // nonzero showTaskNotice, which is what the notice's no-show button saves. With no
                // setting, the notice is shown.
                bool ShowTask = false;

                TaskManager.TaskInfoSetting sett  = Singleton<GameManager>.Instance.taskManager.GetTaskSettingByTaskType(msgTaskInfo.tasktype);
                if (sett != null)
                {
                    ShowTask = sett.showTaskNotice != 0;
                }
                if (!ShowTask)
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.wndTaskNotice.Show(msgTaskInfo.idtask);
                    return;
                }

                AppLogic.MsgStartTaskC2SHandler.StartTask(msgTaskInfo.idtask, 0);
            }
            else if (msgTaskInfo.state == MsgTaskInfo.State.STARTED)
            {
                // Continuing resets the manager's State to 0 before sending the start request
                // again.
                Singleton<GameManager>.Instance.taskManager.State = 0;
                AppLogic.MsgStartTaskC2SHandler.StartTask(msgTaskInfo.idtask, 0);
            }
            else if (msgTaskInfo.state == MsgTaskInfo.State.FINISHED)
            {
				// Only FINISHED asks for the award; AWARDED and other states send nothing on
				// click.
				AppLogic.MsgGetTaskAwardC2SHandler.GetTaskAward(msgTaskInfo.idtask);
            }
        }
    }
}
