/*
 * Notice panel shown before a task starts, displaying the configured title and description. Its
 * buttons start the task through BtnIntoTask, and one of them also saves a setting that skips the
 * notice for the task's type afterwards. A pointer click on the panel closes it without starting
 * the task.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MyGUI;

public class WndTaskNotice : MonoBehaviour,IPointerClickHandler
{
    public Text mTxtTitle;
    public Text mTxtInfo;

    private uint m_idTask = 0;
    /// <summary>
    /// Always shows the panel, without checking the saved setting.
    /// </summary>
    public void Show(uint idTask)
    {
        m_idTask = idTask;
        gameObject.SetActive(true);
        Flush();
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// A saved setting for the task type overrides NotShowTask. The notice opens only when the task
    /// exists and the result is false; otherwise the task starts at once.
    /// </summary>
    public void Show(uint idTask,bool NotShowTask)
    {
        m_idTask = idTask;
        NetMsg.MsgTaskInfo info = Singleton<GameManager>.Instance.taskManager.GetTaskInfoByID(m_idTask);
        if (info != null)
        {
            TaskManager.TaskInfoSetting sett = Singleton<GameManager>.Instance.taskManager.GetTaskSettingByTaskType(info.tasktype);
            if (sett != null)
            {
                NotShowTask = sett.showTaskNotice != 0;
            }
            if (!NotShowTask)
            {
                gameObject.SetActive(true);
                Flush();
                return;
            }
        }
        BtnIntoTask();
    }

    void Flush()
    {
        NetMsg.MsgTaskInfo taskInfoTmp = Singleton<GameManager>.Instance.taskManager.GetTaskInfoByID(m_idTask);
        if (taskInfoTmp != null)
        {
            DataConfig.TaskImformation taskImformationTmp = Singleton<GameContents>.Get().taskImformationConfig.GetTaskInfoByTasktype(taskInfoTmp.tasktype);
            if (taskImformationTmp != null)
            {
                mTxtTitle.text = taskImformationTmp.title;
                mTxtInfo.text = taskImformationTmp.describe;
            }
            else
            {
                // Without a config entry, the title keeps its previous text and the description
                // shows the task type.
                mTxtInfo.text = string.Format("任务没配置 任务tasktype{0}", taskInfoTmp.tasktype);
            }
        }
    }

    public void BtnIntoTask()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
        AppLogic.MsgStartTaskC2SHandler.StartTask(m_idTask, 0);
    }

    /// <summary>
    /// Saves showTaskNotice as 1 for this type, which later lets the list start such tasks without
    /// the notice, then starts the task.
    /// </summary>
    public void BtnNoShowSetting()
    {
        NetMsg.MsgTaskInfo taskInfoTmp = Singleton<GameManager>.Instance.taskManager.GetTaskInfoByID(m_idTask);
        if (taskInfoTmp != null)
        {
            TaskManager.TaskInfoSetting stting = new TaskManager.TaskInfoSetting();
            stting.tasktype = taskInfoTmp.tasktype;
            stting.showTaskNotice = 1;
            Singleton<GameManager>.Instance.taskManager.UpdateSettingByTaskType(stting);
        }
        BtnIntoTask();

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        OnClose();
    }
}
