/*
 * Shows a waiting overlay with a message and the rectFlower icon, timed with real time so the
 * game's time scale has no effect. ShowMsg activates it and starts the wait countdown; Update,
 * while active, keeps the panel hidden for half a second, then sizes and shows it. When
 * fMaxWaitTime runs out it calls the timeout callback and either switches to the timeout message
 * for fShowTipTime seconds or closes at once. Close ends both phases and deactivates the object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MyGUI.CommonDlg;

namespace MyGUI.GUICtrl
{
	[AddComponentMenu("MyGUI/GUICtrl/CtrlWaitLock")]
	/// <summary>
	/// 控制Socket等待状态控件
	///    <para>此控件可挂接在prefab中，控制prefab整体显示或隐藏</para>
	/// </summary>
	public class CtrlWaitLock : MonoBehaviour {

		public Text txtMsg;
		public Transform dlgWait;
		
		/// <summary>
		/// 设置提示框信息（GameContents 中表格ID）
		/// </summary>
		public void ShowMsg(uint unStringIndex, uint unStringIndexWhenTimeOut = 0, GuiCommonDlg.CommonDlgCallBack delWhenTimeOut = null, float fMaxWaitTime = 20f, float fShowTipTime = 1f)
		{
			string strWaitMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(unStringIndex);
			string strWaitMsgWhenTimeout = "";
			// A timeout string id of 0 means no timeout message, so the overlay closes right after
			// the timeout callback.
			if(unStringIndexWhenTimeOut != 0)
			{
				strWaitMsgWhenTimeout = Singleton<GameContents>.Instance.strDefConfig.GetStrById(unStringIndexWhenTimeOut);
			}
			ShowMsg(strWaitMsg, strWaitMsgWhenTimeout, delWhenTimeOut, fMaxWaitTime, fShowTipTime);
		}

		/// <summary>
		/// 设置提示框信息
		/// 超时后显示 strMsgWhenTimeOut，并隐藏等待图标
		/// </summary>

		public void ShowMsg (string strMsg, string strMsgWhenTimeOut = "", GuiCommonDlg.CommonDlgCallBack delWhenTimeOut = null, float fMaxWaitTime = 20f, float fShowTipTime = 1f)
		{
			// Does nothing at all when txtMsg is unassigned.
			if(txtMsg != null){
				gameObject.SetActive(true);

				m_DelCallBack = delWhenTimeOut;
				
				txtMsg.text = strMsg;
				m_StrMsgWhenTimeOut = strMsgWhenTimeOut;

				m_BIsShowingWaitMsg = true;
				m_FWaitBeginTime = Time.realtimeSinceStartup;
				m_FWaitMsgRemindTime = fMaxWaitTime;

				m_BIsShowingTimeOutTip = false;
				m_FTipMsgRemaindTime = fShowTipTime;

				// The panel starts hidden and Update reveals it after 0.5 seconds, so waits
				// shorter than that never show the panel.
				rectPanel.gameObject.SetActive(false);
				m_BHideTemp = true;
				m_FEscapeTime = 0;
			}
		}

		/// <summary>
		/// 调整通讯延迟提示Panel的大小
		/// </summary>
		private void AdjustPanel()
		{
			if(rectPanel != null && txtMsg != null && rtfText != null && rectFlower != null)
			{
				// A width near zero is taken as not yet cached, so the text's first width is
				// captured once and used as the base on every later call.
				if(Math.Abs(m_FTxtInitWidth) < 0.00001f)
				{
					m_FTxtInitWidth = rtfText.sizeDelta.x;
				}

				float fNewTextWidth = m_FTxtInitWidth;
				if(!rectFlower.gameObject.activeInHierarchy)
				{
					// With the icon hidden, as in the timeout phase, the text takes over the
					// icon's width.
					fNewTextWidth += rectFlower.sizeDelta.x;
				}

				rtfText.sizeDelta = new Vector2(fNewTextWidth, txtMsg.preferredHeight);
				// Example: a text preferred height of 40 with the default offset 32 gives a panel
				// height of 104.
				rectPanel.sizeDelta = new Vector2(rectPanel.sizeDelta.x, rtfText.sizeDelta.y + fVericalOffSet * 2);
			}
		}

		public float fVericalOffSet = 32.0f;
		public float fHorizontalOffSet = 60.0f;
		GuiCommonDlg.CommonDlgCallBack m_DelCallBack;

		string m_StrMsgWhenTimeOut;
		bool m_BIsShowingWaitMsg;
		float m_FWaitBeginTime;
		float m_FWaitMsgRemindTime;
		bool m_BIsShowingTimeOutTip;
		float m_FTipMsgRemaindTime;

		/// <summary>
		/// Panel暂时消失
		/// </summary>
		bool m_BHideTemp;

		public RectTransform rtfText;

		/// <summary>
		/// 消失的时间
		/// </summary>
		float m_FEscapeTime;

		/// <summary>
		/// Panel
		/// </summary>
		public RectTransform rectPanel;

		public RectTransform rectFlower;

		float m_FTxtInitWidth = 0.0f;

		public void Close(bool bCallDel = false)
		{
			gameObject.SetActive(false);
			m_BIsShowingWaitMsg = false;
			m_FWaitMsgRemindTime = 0.0f;
			m_BIsShowingTimeOutTip = false;
			m_FTipMsgRemaindTime = 0.0f;

			if(bCallDel && m_DelCallBack != null)
			{
				m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut);
			}
		}
		
		protected void Update()
		{
			if(m_BIsShowingWaitMsg)
			{
				// m_FWaitBeginTime is reset every frame below, so delta is the real time since the
				// previous Update, and each timer is decremented by it.
				float delta = Time.realtimeSinceStartup - m_FWaitBeginTime;

				//Panel暂时消失
				if(m_BHideTemp)
				{
					m_FEscapeTime += delta;

					if(m_FEscapeTime >= 0.5f)
					{
						rectPanel.gameObject.SetActive(true);
						rectFlower.gameObject.SetActive(true);
						AdjustPanel();
						m_BHideTemp = false;
					}
				}

				m_FWaitBeginTime = Time.realtimeSinceStartup;
				m_FWaitMsgRemindTime -= delta;
				if(m_FWaitMsgRemindTime <= 0.0f)
				{
					m_BIsShowingWaitMsg = false;
					if(m_DelCallBack != null)
					{
						m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut);
					}
					if(m_StrMsgWhenTimeOut != "")
					{
						m_BIsShowingTimeOutTip = true;
						rectFlower.gameObject.SetActive(false);
						txtMsg.text = m_StrMsgWhenTimeOut;
						AdjustPanel();
					}
					else
					{
						Close();
					}
				}
			}
			else if(m_BIsShowingTimeOutTip)
			{
				float delta = Time.realtimeSinceStartup - m_FWaitBeginTime;
				m_FWaitBeginTime = Time.realtimeSinceStartup;
				m_FTipMsgRemaindTime -= delta;

				if(m_FTipMsgRemaindTime <= 0f)
				{
					Close();
				}
			}
		}

	}
}
