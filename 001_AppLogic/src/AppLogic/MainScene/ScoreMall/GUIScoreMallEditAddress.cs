/*
 * Edits the real shipping consignee (name, phone and address), with live validation that enables
 * the confirm button only when all three fields pass. Init may load an existing record from a
 * "ConsigneeID <id>" line. Save sends an add request when no real consignee exists, and otherwise
 * a modify request with that id, or closes the window when nothing changed. Server replies show
 * tips and close the window on success.
 */
using System.Text.RegularExpressions;
using AppLogic.MainScene.Integral;
using Data;
using NetMsg;
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.ScoreMall
{
    public class GUIScoreMallEditAddress : GUIBaseWindow
    {
        public InputField ifdName;
        public InputField ifdTel;
        public InputField ifdAddr;
        public GameObject tipName;
        public GameObject tipTel;
        public GameObject tipTelEmpty;
        public GameObject tipAddr;
        public Button btnConfirm;

        /// <summary>
        /// -1 until a ConsigneeID line is read.
        /// </summary>
        private long m_id = -1;

        /// <summary>
        /// Loaded record; Save compares against it to detect unchanged input.
        /// </summary>
        private ConsigneeRealData serverCData = null;

        /// <summary>
        /// Validation flags; SetSaveButtonInteractable enables confirm only when all three are
        /// true.
        /// </summary>
        private bool bNameCheck = false;
        private bool bTelCheck = false;
        private bool bAddrCheck = false;

        private enum PhoneNumberCheck
        {
            Success,
            Empty,
            Incorrect,
            LengthIncorrect,
        }

        void Awake()
        {
            MessageHelper.AddListener(MessageName.IntegralAddConsigneeRealSuccess, IntegralAddConsigneeRealSuccessHandler);
            MessageHelper.AddListener<MsgModifyIntegralConsigneeRealS2C.returnCode>(MessageName.IntegralModifyConsigneeRealSuccess, IntegralModifyConsigneeRealSuccessHandler);
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener(MessageName.IntegralAddConsigneeRealSuccess, IntegralAddConsigneeRealSuccessHandler);
            MessageHelper.RemoveListener<MsgModifyIntegralConsigneeRealS2C.returnCode>(MessageName.IntegralModifyConsigneeRealSuccess, IntegralModifyConsigneeRealSuccessHandler);
        }

        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            base.Init(initInfo, bIsReturn);
            this.Reset();

            if (initInfo != null && initInfo.infos.Count > 0)
            {
                for (int i = 0; i < initInfo.infos.Count; i++)
                {
                    string strLine = initInfo.infos[i];
                    string[] strs = strLine.Split(' ');
                    if (strLine.Contains("ConsigneeID"))
                    {
                        // For example "ConsigneeID 5" gives m_id 5.
                        m_id = long.Parse(strs[1]);
                        SetData(m_id);
                    }
                }
            }
        }

        private void SetData(long id)
        {
            // Negative ids are ignored, and 0 is accepted.
            if (id < 0)
            {
                return;
            }

            serverCData = Singleton<AppManager>.Get().integralData.GetConsigneeRealDataById(id);
            if (serverCData != null)
            {
                ifdName.text = serverCData.name;
                ifdTel.text = serverCData.phone;
                ifdAddr.text = serverCData.addr;

                // Runs the change callbacks by hand so the tips and the button reflect the loaded
                // values.
                this.NameChangeCallback(ifdName.text);
                this.PhoneNumberChangeCallback(ifdTel.text);
                this.AddrChangeCallback(ifdAddr.text);
            }
        }

        /// <summary>
        /// Clears the fields, flags and tips and disables confirm. m_id is left unchanged.
        /// </summary>
        private void Reset()
        {
            serverCData = null;
            ifdName.text = string.Empty;
            ifdTel.text = string.Empty;
            ifdAddr.text = string.Empty;

            bNameCheck = false;
            bTelCheck = false;
            bAddrCheck = false;

            this.tipName.SetActive(false);
            this.tipTel.SetActive(false);
            this.tipTelEmpty.SetActive(false);
            this.tipAddr.SetActive(false);

            this.SetSaveButtonInteractable();
        }

        /// <summary>
        /// Name and address are trimmed, but the phone is checked and sent exactly as typed. Only
        /// emptiness is checked here; the format checks gate the confirm button.
        /// </summary>
        public void Save()
        {
            string strName = ifdName.text.Trim();
            string strAddr = ifdAddr.text.Trim();
            if (string.IsNullOrEmpty(strName))
            {
                ND.ShowTip(ND.GET_STR(20088));
                return;
            }

            if (string.IsNullOrEmpty(ifdTel.text))
            {
                ND.ShowTip(ND.GET_STR(20089));
                return;
            }

            if (string.IsNullOrEmpty(strAddr))
            {
                ND.ShowTip(ND.GET_STR(20090));
                return;
            }

            if (Singleton<AppManager>.Get().integralData.CheckIsConsigneeRealDataEmpty())
            {
                AppLogic.MainScene.Integral.MsgIntegral.SendMsgAddIntegralConsigneeRealC2S(strName, ifdTel.text, strAddr);
            }
            else
            {
                if (serverCData != null)
                {
                    string strServerName = serverCData.name.Trim();
                    string strServerAddr = serverCData.addr.Trim();

                    // Names and addresses are compared after trimming, and phones exactly. When
                    // nothing changed, it shows a tip and closes without a request.
                    if (strServerName.Equals(strName) && ifdTel.text.Equals(serverCData.phone) && strServerAddr.Equals(strAddr))
                    {
                        ND.ShowTip(ND.GET_STR(20092));
                        this.BtnReturnClick();
                        return;
                    }
                }

                // Uses m_id, which is still -1 when no record id was given.
                AppLogic.MainScene.Integral.MsgIntegral.SendMsgModifyIntegralConsigneeRealC2S(m_id, strName, ifdTel.text, strAddr);
            }
        }

        /// <summary>
        /// Checks the trimmed phone in this order: empty, length equal to the PhoneLength config
        /// value, then the PhoneNoCheck regex. With PhoneLength 11, "12345" gives LengthIncorrect.
        /// A missing input field counts as Success.
        /// </summary>
        private PhoneNumberCheck PhoneNoCheck()
        {
            if (ifdTel != null)
            {
                string phone = ifdTel.text.Trim();
                if (string.IsNullOrEmpty(phone))
                {
                    return PhoneNumberCheck.Empty;
                }

                int nLength = Singleton<GameContents>.Get().commonConfig.GetNValue("PhoneLength");
                if (phone.Length != nLength)
                {
                    return PhoneNumberCheck.LengthIncorrect;
                }

                string strPattern = Singleton<GameContents>.Get().commonConfig.GetStrValue("PhoneNoCheck");
                bool bSucceed = Regex.IsMatch(phone, strPattern);
                if (!bSucceed)
                {
                    return PhoneNumberCheck.Incorrect;
                }
            }
            return PhoneNumberCheck.Success;
        }


        public void NameChangeCallback(string value)
        {
            string strName = ifdName.text.Trim();
            bNameCheck = !string.IsNullOrEmpty(strName);
            this.tipName.SetActive(!bNameCheck);

            this.SetSaveButtonInteractable();
        }

        public void PhoneNumberChangeCallback(string value)
        {
            string strPhone = value.Trim();
            // The check reads ifdTel itself, not the value argument.
            PhoneNumberCheck result = this.PhoneNoCheck();
            switch (result)
            {
                // An empty phone has its own tip, while length and format errors share tipTel.
                case PhoneNumberCheck.Empty:
                    this.tipTel.SetActive(false);
                    this.tipTelEmpty.SetActive(true);
                    break;
                case PhoneNumberCheck.Incorrect:
                case PhoneNumberCheck.LengthIncorrect:
                    this.tipTelEmpty.SetActive(false);
                    this.tipTel.SetActive(true);
                    break;
                case PhoneNumberCheck.Success:
                    this.tipTelEmpty.SetActive(false);
                    this.tipTel.SetActive(false);
                    break;
                default:
                    break;
            }
            bTelCheck = result == PhoneNumberCheck.Success;

            this.SetSaveButtonInteractable();
        }

        public void AddrChangeCallback(string value)
        {
            string strAddr = value.Trim();
            bAddrCheck = !string.IsNullOrEmpty(strAddr);
            this.tipAddr.SetActive(!bAddrCheck);

            this.SetSaveButtonInteractable();
        }

        private void SetSaveButtonInteractable()
        {
            btnConfirm.interactable = bNameCheck && bTelCheck && bAddrCheck;
        }

        /// <summary>
        /// This reply carries no code, so it always shows the success tip and closes.
        /// </summary>
        private void IntegralAddConsigneeRealSuccessHandler()
        {
            ND.ShowTip(ND.GET_STR(20091));
            this.BtnReturnClick();
        }

        private void IntegralModifyConsigneeRealSuccessHandler(MsgModifyIntegralConsigneeRealS2C.returnCode rtCode)
        {
            switch (rtCode)
            {
                case MsgModifyIntegralConsigneeRealS2C.returnCode.Success:
                    ND.ShowTip(ND.GET_STR(20092));
                    this.BtnReturnClick();
                    break;
                case MsgModifyIntegralConsigneeRealS2C.returnCode.Error:
                    ND.ShowTip(ND.GET_STR(20094));
                    break;
                // NO_ACTIVITY is handled the same as Success: same tip and the window closes.
                case MsgModifyIntegralConsigneeRealS2C.returnCode.NO_ACTIVITY:
                    ND.ShowTip(ND.GET_STR(20092));
                    this.BtnReturnClick();
                    break;
                case MsgModifyIntegralConsigneeRealS2C.returnCode.GoodsNoEnough:
                    ND.ShowTip(ND.GET_STR(20095));
                    break;
                default:
                    break;
            }
        }
    }
}
