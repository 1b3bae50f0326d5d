using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.GUICtrl
{
	/// <summary>
	/// 倒数组件
	/// ガチャ等済みのため、「残り&d秒」→「購入」へ変更させる用
	/// </summary>
	public class CtrlShowCountDown : MonoBehaviour {

		/// <summary>
		/// 倒数時間
		/// </summary>
		private int m_NcountDownTime = 60;
		/// <summary>
		/// 文本
		/// </summary>
		public Text txtCtrl;

		/// <summary>
		/// 倒数中の表示の文字列インデックス
		/// </summary>
		private uint m_UformatStringIndex = 0;
		/// <summary>
		/// ノーマル状態の表示の文字列インデックス
		/// </summary>
		private uint m_UnormalStringIndex = 0;
		/// <summary>
		/// 倒数終了のコールバック関数
		/// </summary>
		public delegate void DelCountDownFinish();
		private DelCountDownFinish m_DelCountDownFinish;
		/// <summary>
		///　倒数中スタタスの取得
		/// </summary>
		public bool IsCountdowning
		{
			get { return  this.m_BIsCountdowning;}
		}
		/// <summary>
		/// 倒数中スタタス
		/// </summary>
		private bool m_BIsCountdowning = false;
		/// <summary>
		///倒数開始時間
		/// </summary>
		private float m_FBeginTime = 0;
		/// <summary>
		/// 残り時間
		/// </summary>
		private int m_NLeaveTime = 0;
		/// <summary>
		/// 倒数開始メソッド
		/// </summary>
		/// <param name="uformatStringIndex">倒数中状態の文字列ID</param>
		/// <param name="uNormalStringIndex">ノーマル状態の文字列ID</param>
		/// <param name="nCountDownTime">倒数期間</param>
		public void StartCountdown(uint uformatStringIndex, uint uNormalStringIndex, int nCountDownTime, DelCountDownFinish del = null)
		{
			// m_NLeaveTime is set here too, so the first text is shown at once instead of waiting
			// for Update.
			this.m_NLeaveTime = nCountDownTime;
			this.m_BIsCountdowning = true;
			this.m_FBeginTime = Time.realtimeSinceStartup;
			this.m_UformatStringIndex = uformatStringIndex;
			this.m_UnormalStringIndex = uNormalStringIndex;
			this.m_NcountDownTime = nCountDownTime;
			this.m_DelCountDownFinish = del;
			//倒数の表示文字列生成
			txtCtrl.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(this.m_UformatStringIndex), m_NLeaveTime);
		}

		/// <summary>
		/// 倒数停止
		/// </summary>
		public void StopCountdown()
		{
			//で通常状態の表示状態を再生成
			txtCtrl.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(this.m_UnormalStringIndex);
			// The finish callback runs after the normal text is restored and the state is cleared,
			// so a restart from inside it is not overwritten.
			this.m_BIsCountdowning = false;
			if (this.m_DelCountDownFinish != null)
			{
				this.m_DelCountDownFinish();
			}
		}
		/// <summary>
		/// 残り時間取得
		/// </summary>
		/// <returns></returns>
		public int GetLeaveTime()
		{
			// The remaining time is truncated to whole seconds and never goes below 0. For
			// example, 60 s with 12.7 s elapsed gives 48.
			int result = m_NcountDownTime - (int)(Time.realtimeSinceStartup - m_FBeginTime);
			if (result < 0)
			{
				result = 0;
			}
			return result;
		}
		/// <summary>
		/// 残り時間表示演算
		/// </summary>
		void Update () 
		{
			//倒数中ならの場合、
			if(this.IsCountdowning)
			{
				//倒数計算
				this.m_NLeaveTime = m_NcountDownTime - (int)(Time.realtimeSinceStartup -m_FBeginTime);
				// Countdown ends when 0 is reached, so "0" is never shown and StopCountdown runs
				// once.
				if(m_NLeaveTime > 0)//倒数が終わるではない場合
				{
					//倒数文字列生成
					txtCtrl.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(this.m_UformatStringIndex),m_NLeaveTime);
				}
				else
				{
					//倒数終了時間
					StopCountdown();
				}
			}
			
		}

		
	}
}
