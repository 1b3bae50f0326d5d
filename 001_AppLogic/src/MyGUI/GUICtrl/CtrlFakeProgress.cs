using UnityEngine;
using UnityEngine.UI;
using MyGUI.CommonDlg;

namespace MyGUI.GUICtrl
{
	/// <summary>
	/// 模拟进度条控件
	/// </summary>
	public class CtrlFakeProgress : MonoBehaviour {

		public bool bDisapperWhenFinish = true;
		public float fThreshhold = 0.7f;

		public float fStartSpeed = 0.01f;
		public float fVerySlowSpeed = 0.001f;
		public float fQuickFinishSpeed = 0.2f;

		enum PgState
		{
			StartSlow,
			VerySlow,
			QuickFinish,
		}

		PgState m_PgState;

		public Image imgPg;

		/// <summary>
		/// 开始进度条匀速 fStartSpeed 直到fThreshhold
		/// 然后以 fVerySlowSpeed 速度增加
		/// </summary>
		public void BeginPg()
		{
			m_PgState = PgState.StartSlow;
			imgPg.fillAmount = 0;
			gameObject.SetActive(true);
		}

		public void FinishPg()
		{
			m_PgState = PgState.QuickFinish;
		}

		void Update () {
			// Progress stops once fillAmount reaches 1, except in the QuickFinish state. In the VerySlow
			// state it creeps toward 1 without ever hiding itself; only FinishPg leads to hiding.
			if(imgPg != null && (imgPg.fillAmount < 1 || m_PgState == PgState.QuickFinish))
			{
				switch(m_PgState)
				{
				case PgState.StartSlow:
					// Speeds are added per frame, not per second. At 0.01 per frame, reaching 0.7
					// takes 70 frames.
					imgPg.fillAmount += fStartSpeed;
					if(imgPg.fillAmount >= fThreshhold)
					{
						m_PgState = PgState.VerySlow;
					}
					break;
				case PgState.VerySlow:
					imgPg.fillAmount += fVerySlowSpeed;
					break;
				case PgState.QuickFinish:
					imgPg.fillAmount += fQuickFinishSpeed;

					// Image.fillAmount clamps to 1, so this comparison is reached once the fill is
					// full.
					if(imgPg.fillAmount >= 0.9999f && bDisapperWhenFinish)
					{
						gameObject.SetActive(false);
					}
					break;
				}
			}
		}
	}
}
