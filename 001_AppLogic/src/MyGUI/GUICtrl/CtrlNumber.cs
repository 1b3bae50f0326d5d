/*
 * Shows an integer as a row of digit images. Awake collects the preset images; SetValue hides them
 * all, works out how many digit slots to show, clones the first image when more slots are needed,
 * then fills slots right to left with digit sprites loaded from the strNumPicPath atlas folder.
 * The sign is dropped, and Update re-applies m_NValue every frame, so changing that field changes
 * the display.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.GUICtrl
{
	[AddComponentMenu("MyGUI/GUICtrl/CtrlNumber")]
	public class CtrlNumber : MonoBehaviour
	{
		#region showValue

		void Awake()
		{
			if (defaultImgs != null)
			{
				foreach (Image img in defaultImgs)
				{
					if (img != null)
					{
						m_NumImgList.Add(img);
					}
				}
			}
		}

		/// <summary>
		/// 设置显示的整数数值
		/// </summary>
		/// <param name="nNumber">显示的整数数值</param>
		public void SetValue(int nNumber)
		{
			m_NValue = nNumber;
			if (m_NumImgList.Count < 1)
			{
				return;
			}

			//全部隐藏
			foreach (Image img in m_NumImgList)
			{
				img.gameObject.SetActive(false);
			}
			//取得长度
			int nLen = GetNumberCount(nNumber);
			// Length is clamped to [nMixLen, nMaxLen], with 0 turning off either bound. Example
			// with the defaults 3 and 5: 7 shows as 007, and 1234567 keeps only its last five
			// digits, 34567.
			if (0 != nMixLen && nLen < nMixLen)
			{
				nLen = nMixLen;
			}
			if (0 != nMaxLen && nLen > nMaxLen)
			{
				nLen = nMaxLen;
			}
			//如果长度大于已有Image长度，则复制
			if(m_NumImgList.Count < nLen)
			{
				int nAddNum = nLen - m_NumImgList.Count;
				for(int i = 0; i < nAddNum; i++)
				{
					GameObject dupNumImg = GameObject.Instantiate(m_NumImgList[0].gameObject);
					if(dupNumImg != null)
					{	
						RectTransform tfDupNumImg = dupNumImg.GetComponent<RectTransform>();
						tfDupNumImg.SetParent(transform);
						tfDupNumImg.localScale = new Vector3(1, 1, 1);
						tfDupNumImg.gameObject.SetActive(false);
						Image imgDupNum = dupNumImg.GetComponent<Image>();
						m_NumImgList.Add(imgDupNum);
					}
				}
			}
			// Reached only if cloning added too few images; nothing is shown then, since every
			// image was hidden above.
			if(m_NumImgList.Count < nLen)
			{
				return;
			}

			int nTmpValue = Math.Abs(m_NValue);
			//给各位置赋值相应数字
			for (int i = nLen - 1; i >= 0; i--)
			{					

				int nUnit = nTmpValue % 10;
				nTmpValue = nTmpValue / 10;
				
				Sprite spriteNum = ResManager.LoadAssetMulti<Sprite>(string.Format("Textures/Atlas/{0}/{1}.png", strNumPicPath, nUnit));
				// A digit whose sprite cannot be loaded leaves its slot hidden.
				if (spriteNum != null)
				{
					m_NumImgList[i].sprite = spriteNum;
					m_NumImgList[i].SetNativeSize();
					m_NumImgList[i].gameObject.SetActive(true);
				}
				
			}
		}

		/// <summary>
		/// 取得数字字符串长度
		/// </summary>
		/// <param name="nNumber">显示的整数数值</param>
		int GetNumberCount(int nNumber)
		{
			string str = string.Format("{0}", Math.Abs(nNumber));
			return str.Length;
		}

		#endregion
		#region properties

		public string strNumPicPath = "Number1";
		public Image[] defaultImgs;
		public int m_NValue = 0;
		public int nMixLen = 3;
		public int nMaxLen = 5;

		List<Image> m_NumImgList = new List<Image>();

		#endregion
		#region TestCode
		//以下是为了更新，测试用
		public void Update()
		{
			SetValue(m_NValue);
		}
		#endregion
	}
}
