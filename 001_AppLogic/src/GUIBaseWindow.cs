/*
 * Base class for UI dialogs. It tracks when a window becomes visible, treats the Escape key as a
 * back button, and needs a second Escape within a short time before quitting from top-level
 * screens. Return targets are stored as enum values, where MaxIndex means none, and BtnReturnClick
 * follows them. Subclasses hook in through Init, Leave, HandleInput, OnShow and OnUpdate. Each
 * Update first delivers a pending show, then calls HandleInput, then OnUpdate.
 */
using UnityEngine;
using MyGUI.CommonDlg;
using AppLogic;



public class GUIBaseWindow : MonoBehaviour 
{
    //外部从这里读值
    public AppMainScene.EnumSubDlg SubDlgReturnTo
    {
        get
        {
            return m_SubDlgReturnTo;
        }
    }

    //标记显示对话框才能退出程序
    //子类用：ResetQuitFlag();
    //将退出标记设为 初始状态
    bool m_BQuitFlag = false;

    /// <summary>
    /// Time counted since the first Escape armed the quit flag, compared against m_FQuitDeltaTime.
    /// </summary>
    float m_FTime = 0;
    private float m_FQuitDeltaTime = 2f;

    protected AppMainScene.EnumSubDlg m_SubDlgReturnTo = AppMainScene.EnumSubDlg.MaxIndex;
    protected AppMainScene.EnumSubDlgAppCommon m_SubDlgReturnToAppCommon = AppMainScene.EnumSubDlgAppCommon.MaxIndex;


    /// <summary>
    /// 点击返回按钮子窗口逻辑
    /// </summary>
    public virtual void BtnReturnClick()
    {
        // The main-dialog target wins when both targets are set.
        if (m_SubDlgReturnTo != AppMainScene.EnumSubDlg.MaxIndex)
        {
            AppMainScene.ShowDlg(m_SubDlgReturnTo, null, AppMainScene.EnumSubDlg.MaxIndex, true);
        }
        else if (m_SubDlgReturnToAppCommon != AppMainScene.EnumSubDlgAppCommon.MaxIndex)
        {
            if (m_SubDlgReturnToAppCommon == AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn)
            {
                Leave();
                this.gameObject.SetActive(false);
                //关闭弹出框，回到主界面
                AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.MaxIndex, null, AppMainScene.EnumSubDlgAppCommon.MaxIndex, true);
            }
            else
            {
                AppMainScene.ShowAppCommonDlg(m_SubDlgReturnToAppCommon, null, AppMainScene.EnumSubDlgAppCommon.MaxIndex, true);
            }
        }
    }

    //设置返回需要对话框
    public void SetReturnToDlg(AppMainScene.EnumSubDlg subDlgReturnTo, AppMainScene.EnumSubDlgAppCommon subDlgReturnToAppCommon)
    {
        // Passing MaxIndex leaves the stored target unchanged, so this call cannot clear a target
        // once it is set.
        if (subDlgReturnTo != AppMainScene.EnumSubDlg.MaxIndex)
        {
            m_SubDlgReturnTo = subDlgReturnTo;
        }
        if (subDlgReturnToAppCommon != AppMainScene.EnumSubDlgAppCommon.MaxIndex)
        {
            m_SubDlgReturnToAppCommon = subDlgReturnToAppCommon;
        }
    }

    public virtual void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
    }

    public virtual void Leave()
    {
        
    }

    public virtual void HandleInput()
    {
    }

    public virtual void Flush()
    {
    }

    protected virtual void OnShow(bool show)
    {

    }

    private bool m_WillShow = false;

    public bool IsShow = false;

    void OnEnable()
    {
        // OnShow(true) and IsShow are deferred to the next Update instead of being set here.
        if (this.gameObject.activeSelf == true)
        {
            m_WillShow = true;
        }
        else
        {
            IsShow = false;
            OnShow(false);
        }
    }

    void Update()
    {
        if (m_WillShow == true)
        {
            IsShow = true;
            OnShow(true);
            m_WillShow = false;
        }
        HandleInput();
        OnUpdate();
    }

    protected virtual void OnUpdate()
    {
        //退出标记
        if (m_BQuitFlag == true)
        {
            if (m_FTime < m_FQuitDeltaTime)
            {
                // Adds fixedDeltaTime once per rendered frame, so the window lasts
                // m_FQuitDeltaTime divided by the fixed step, counted in frames; with a 0.02 step
                // that is 100 frames.
                m_FTime += Time.fixedDeltaTime;
            }
            else
            {
                ResetQuitFlag();
            }

        }

        //退出声明模块 回退或退出到主菜单
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            //有common dialog界面且激活（最前置 disconnect 重登陆界面）
            if  (!(GuiCommonDlg.Instance == null ))
             {
                 // Escape is ignored while any of the wait, OK or OK/Cancel common dialogs is
                 // active.
                 if ((GuiCommonDlg.Instance.dlgWait != null && GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy == true)
                    || (GuiCommonDlg.Instance.dlgOk != null && GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy == true) 
                     || (GuiCommonDlg.Instance.dlgOkCancel != null && GuiCommonDlg.Instance.dlgOkCancel.gameObject.activeInHierarchy == true))
                 {
                        return ;
                 }
            }
           
            // Escape acts on AppMainScene's current dialogs, not necessarily on this instance. An
            // active app-common dialog comes first and always goes back instead of quitting.
            GUIBaseWindow dlg = AppMainScene.GetAppCommonDlg(AppMainScene.CurrShowDlgAppCommon);
            if (dlg != null && dlg.gameObject.activeInHierarchy == true)
            {
                ResetQuitFlag();
                
                dlg.BtnReturnClick();
                return;
            }

            dlg = AppMainScene.GetDlg(AppMainScene.CurrShowDlg);            
            if (dlg != null && dlg.gameObject.activeInHierarchy == true)
            {


                //如果是 主界面  退出界面, 或未登陆（登陆界面）LoginDlg
                if (AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.AppMainDlg 
                    || AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.GameMainDlg
                    || AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.InfoDlg
                    || AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.SecretToolMainDlg
                    || AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.LoginDlg
                    || AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.LoginDlg2)
                {
                    //退出标记
                    if (m_BQuitFlag == true)
                    {
                        LogModule.LogDebug("APP QUIT");
                        Application.Quit();
                    }
                    else
                    {
                        // The first Escape on a top-level screen arms the flag and shows a tip for
                        // two seconds. A second Escape before the flag times out reaches
                        // Application.Quit.
                        m_BQuitFlag = true;
                        GuiCommonDlg.Instance.dlgTip.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(20027) , 2f);
                    }
                }
                else
                { //主界面其他界面
                    
                    // Other screens go back, and any armed quit is dropped, so a later Escape on a
                    // top-level screen starts over.
                    ResetQuitFlag();
                    dlg.BtnReturnClick();
                }
            }
        }
    }


    //重新设置退出标志
    protected virtual void ResetQuitFlag()
    {
        LogModule.LogDebug("ResetQuitFlag");
        m_BQuitFlag = false;
        m_FTime = 0;
    }
}
