/*
 * Shows the logon lock as a switch with a localized description and colour for each state, and
 * sends a change request when the switch is clicked.
 */
using UnityEngine;
using MyGUI.GUICtrl;
using UnityEngine.UI;

namespace AppLogic.MainScene.SecretTool
{
    class GuiLogonLockPanel : MonoBehaviour
    {
        public CtrlSwitch ctrlSwitch;
        public Text txtDesc;

        /// <summary>
        /// The waiting and querying states share the dimmed white look and differ only in the
        /// string id.
        /// </summary>
        public void SetWaitingStatus()
        {
            ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Waiting;
            txtDesc.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10156);
            txtDesc.color = new Color(1, 1, 1, 0.5f);
        }

        public void SetQueryingStatus()
        {
            ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Waiting;
            txtDesc.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10164);
            txtDesc.color = new Color(1, 1, 1, 0.5f);
        }

        public void SetLockStatue()
        {
            ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.On;
            txtDesc.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10204);
            txtDesc.color = new Color((float)0.59, (float)0.933, (float)0.101, 1);
        }

        public void SetUnLockStatue()
        {
            ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Off;
            txtDesc.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10205);
            txtDesc.color = new Color(1, 1, 1, 0.5f);
        }

        /// <summary>
        /// Does nothing while the switch is Waiting; otherwise the change request goes through
        /// GuiSecretLockDlg rather than setting the state here.
        /// </summary>
        public void BtnSwitchClick()
        { 
            if(ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Waiting)
            {
                return;
            }


            GuiSecretLockDlg.SendChangeLogonLockStateReq();
        }

    }
}
