/*
 * Drives an on/off toggle for using a luck item and the indicators showing which resource would be
 * used. Init starts the toggle on whenever the bag holds a matching item, and clicks change it.
 * Flush redraws every image from the toggle, the bag contents and the hero's two currency amounts.
 * After each click the optional callback runs so the owner can react.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LuckItem : MonoBehaviour, IPointerClickHandler
{
	public delegate void LuckItemCallBack();
	
	public Image m_ImgLuckItemNone;
	public Image m_ImgLuckItemSelect;
	public Image m_ImgStateNone;
	public Image m_ImgStateSelect;
	public Text m_TxtNum;
	public GameObject Emoney;
	public GameObject TokeMoney;
	public GameObject EmoneyNone;
	public GameObject ItemNone;
	
	public LuckItemCallBack luckItemCall = null;
	
	//状态，是否使用了幸运草补齐
	private bool m_bUseLuck = false;
	
	public bool IsUseLuck()
	{
		return m_bUseLuck;
	}
	
	public void Init()
	{
		m_bUseLuck = IsLuckItem();
		Flush();
	}
	
	private bool IsLuckItem()
	{
		ItemContainer itemContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
		
		for (int i = 0; i < itemContainer.GetItemAmount(); i++)
		{
			Item item = itemContainer.GetItemByIndex(i);
			if (item != null && item.IsRebuildLuckGrass())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Counts bag entries for which IsRebuildLuckGrass holds, checking each index below
	/// GetItemAmount and skipping null slots.
	/// </summary>
	private int LuckItemAmount()
	{
		int num = 0;
		ItemContainer itemContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);	
		
		for (int i = 0; i < itemContainer.GetItemAmount(); i++)
		{
			Item item = itemContainer.GetItemByIndex(i);
			if (item != null && item.IsRebuildLuckGrass())
			{
				num++;
			}
		}
		return num;
	}
	
	/// <summary>
	/// Turning off is always allowed. Turning on requires a matching bag item, or at least 12 of
	/// either currency; with neither, the click leaves the toggle off.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		if (m_bUseLuck)
		{
			m_bUseLuck = false;
		}
		else if (IsLuckItem())
		{
			m_bUseLuck = true;
		}
		else
		{
			HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
			if (heroData.m_EMoney >= 12 || heroData.m_TokenMoney >= 12)
			{
				m_bUseLuck = true;
			}
			else
			{
				m_bUseLuck = false;
			}
		}
		Flush();

		if (luckItemCall != null)
		{
			luckItemCall();
		}
	}
	
	/// <summary>
	/// Hides all eight indicators, then shows one state image, at most one resource indicator and
	/// one frame image. Without a bag item, TokenMoney takes priority over EMoney when both reach
	/// 12. For example, 15 tokens and 20 EMoney shows the TokeMoney object.
	/// </summary>
	public void Flush()
	{
		m_ImgLuckItemNone.gameObject.SetActive(false);
		m_ImgLuckItemSelect.gameObject.SetActive(false);
		m_ImgStateNone.gameObject.SetActive(false);
		m_ImgStateSelect.gameObject.SetActive(false);
		Emoney.SetActive(false);
		TokeMoney.SetActive(false);
		EmoneyNone.SetActive(false);
		ItemNone.SetActive(false);
		
		if (m_bUseLuck)
		{
			if (IsLuckItem())
			{
				m_ImgStateSelect.gameObject.SetActive(true);
				m_TxtNum.text = LuckItemAmount().ToString();
			}
			else
			{
				m_ImgStateNone.gameObject.SetActive(true);
				
				HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
				if (heroData.m_TokenMoney >= 12)
				{
					TokeMoney.SetActive(true);
				}
				else if (heroData.m_EMoney >= 12)
				{
					Emoney.SetActive(true);
				}
				else
				{
					EmoneyNone.SetActive(true);
				}
			}
			
			m_ImgLuckItemSelect.gameObject.SetActive(true);
		}
		else
		{
			if (IsLuckItem())
			{
				m_ImgStateSelect.gameObject.SetActive(true);
				ItemNone.SetActive(true);
			}
			else
			{
				m_ImgStateNone.gameObject.SetActive(true);
				HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
				if (heroData.m_TokenMoney >= 12)
				{
					TokeMoney.SetActive(true);
				}
				else if (heroData.m_EMoney >= 12)
				{
					Emoney.SetActive(true);
				}
				else
				{
					EmoneyNone.SetActive(true);
				}
			}
			
			m_ImgLuckItemNone.gameObject.SetActive(true);
		}
		
		// In both states the label ends up showing the number of bag entries that count as luck
		// items.
		m_TxtNum.text = LuckItemAmount().ToString();
	}
}
