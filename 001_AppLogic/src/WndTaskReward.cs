/*
 * Reward popup that shows a number and keeps an image spinning; either button hides it and opens
 * the MeDlg dialog.
 */
using UnityEngine;

using NetMsg;
using UnityEngine.UI;

public class WndTaskReward : MonoBehaviour
{
    public RectTransform rtFlower;
    public MyGUI.GUICtrl.CtrlNumber ctrlNumber;
    public int nAddAngleEveryTime = -5;
    public float fTimeInterval = 0.01f;
    private float m_FLastChangeTime;
    private Vector3 m_vectRotate;

    void Awake()
    {
        // The angle is read only in Awake, so a later change to nAddAngleEveryTime has no effect.
        m_vectRotate = new Vector3(0, 0, nAddAngleEveryTime);
        m_FLastChangeTime = Time.time;
    }

    /// <summary>
    /// Rotates by nAddAngleEveryTime degrees about z for each whole interval elapsed and carries
    /// the remainder over. For example, 0.035 s with 0.01 s steps rotates -15 degrees and keeps
    /// 0.005 s.
    /// </summary>
    void Update()
    {
        float fCurrentTime = Time.time - m_FLastChangeTime;
        if (fCurrentTime > fTimeInterval)
        {
            int nCount  = (int)(fCurrentTime / fTimeInterval);
            rtFlower.Rotate(m_vectRotate * nCount);
            m_FLastChangeTime = Time.time - (fCurrentTime - fTimeInterval * nCount);
        }
    }

    public void BtnClose()
    {
        gameObject.SetActive(false);
        AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.MeDlg, null, AppLogic.AppMainScene.EnumSubDlg.MaxIndex, false);
    }

    public void BtnOk()
    {
        gameObject.SetActive(false);
        AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.MeDlg, null, AppLogic.AppMainScene.EnumSubDlg.MaxIndex, false);
    }

    public void Show(int nNumber)
    {
        gameObject.SetActive(true);
        ctrlNumber.SetValue(nNumber);
    }
}
