/*
 * Shows the local time as HH:mm, set in Awake and refreshed every 31st LateUpdate, since fTime
 * counts frames rather than seconds.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.GUICtrl
{
	[AddComponentMenu("MyGUI/GUICtrl/TimeWidget")]
	public class TimeWidget : MonoBehaviour {

		void Awake()
		{
			SetTime();
		}

		void LateUpdate()
		{
			if(fTime < fTimeDelta)
			{
				fTime++;
			}
			else
			{
				fTime = 0;
				SetTime();
			}
		}

		public Text timeText;

		private float fTime = 0;
		private float fTimeDelta = 30;

		void SetTime()
		{
			System.DateTime dtmNow = System.DateTime.Now;
			timeText.text = dtmNow.ToString("HH:mm");
		}
	}
}
