/*
 * Puts a sprite on a UI Image. If the sprite is not yet available, it subscribes to
 * TextureManager's flush callback so that FlushImage can retry by name after textures refresh.
 * m_strName holds the name to retry. m_bCallBack records whether the subscription is active, so it
 * is added at most once and removed as soon as a sprite is found or the component is destroyed.
 * SetItemImage, SetPetImage and SetPetTantleIcon resolve sprites from game data, and SetImage
 * resolves from the atlas; each then falls back to TextureManager when needed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageLoading : MonoBehaviour
{
	public delegate void DeleImageLoaded(string strName);

	public Image image;

	/// <summary>
	/// Name of the sprite to look up in TextureManager; the Set methods overwrite it, and
	/// FlushImage does nothing while it is null or empty.
	/// </summary>
	public string m_strName = string.Empty;

	private int i;

	/// <summary>
	/// True while FlushImage is subscribed to TextureManager.callBack; it keeps the subscription
	/// single, so each flush calls FlushImage once.
	/// </summary>
	private bool m_bCallBack;

	/// <summary>
	/// Invoked with the sprite name only by SetItemImage and FlushImage when they apply a sprite;
	/// SetPetImage, SetPetTantleIcon and SetImage never call it.
	/// </summary>
	public ImageLoading.DeleImageLoaded imageLoadedCallback;

	public bool NeedCallBack
	{
		get
		{
			return this.m_bCallBack;
		}
	}

	private void Start()
	{
		if (null == this.image)
		{
			this.image = base.GetComponent<Image>();
		}
	}

	private void OnDestroy()
	{
		// Unsubscribing here stops TextureManager from calling FlushImage on a destroyed
		// component.
		if (this.m_bCallBack)
		{
			// A fresh delegate instance removes the earlier one because delegates with the same
			// target and method compare equal.
			TextureManager.Instance.callBack -= new TextureManager.FlushCallback(this.FlushImage);
			this.m_bCallBack = false;
		}
	}

	private void FlushImage()
	{
		if (string.IsNullOrEmpty(this.m_strName))
		{
			return;
		}
		Sprite sprite = TextureManager.Instance.GetSprite(this.m_strName);
		// Once the sprite exists the subscription is dropped so later flushes stop calling this
		// method; without a sprite it stays subscribed and retries on the next flush.
		if (this.m_bCallBack && sprite != null)
		{
			TextureManager.Instance.callBack -= new TextureManager.FlushCallback(this.FlushImage);
			this.m_bCallBack = false;
		}
		if (sprite != null)
		{
			this.image.sprite = sprite;
			if (this.imageLoadedCallback != null)
			{
				this.imageLoadedCallback(this.m_strName);
			}
		}
		Debug.Log(this.i++);
	}

	public void SetItemImage(uint uItemType)
	{
		if (null == this.image)
		{
			this.image = base.GetComponent<Image>();
		}
		bool flag = false;
		// GetItemSpriteEx also fills m_strName and the flag; when the flag is true the method
		// returns after applying whatever sprite it got, without subscribing.
		Sprite itemSpriteEx = Singleton<GameManager>.Instance.myGameData.GetItemSpriteEx(uItemType, out flag, out this.m_strName);
		if (itemSpriteEx != null)
		{
			this.image.sprite = itemSpriteEx;
		}
		if (itemSpriteEx != null && this.imageLoadedCallback != null)
		{
			this.imageLoadedCallback(this.m_strName);
		}
		if (flag)
		{
			return;
		}
		// Subscribing before the second lookup means a flush that arrives later still retries; if
		// the lookup succeeds the subscription is removed at once.
		if (!this.m_bCallBack)
		{
			TextureManager.Instance.callBack += new TextureManager.FlushCallback(this.FlushImage);
			this.m_bCallBack = true;
		}
		itemSpriteEx = TextureManager.Instance.GetSprite(this.m_strName);
		if (itemSpriteEx != null)
		{
			if (this.m_bCallBack)
			{
				TextureManager.Instance.callBack -= new TextureManager.FlushCallback(this.FlushImage);
				this.m_bCallBack = false;
			}
			this.image.sprite = itemSpriteEx;
			if (this.imageLoadedCallback != null)
			{
				this.imageLoadedCallback(this.m_strName);
			}
		}
	}

	public void SetPetImage(uint idType)
	{
		if (null == this.image)
		{
			this.image = base.GetComponent<Image>();
		}
		bool flag = false;
		Sprite petSpriteEx = Singleton<GameManager>.Instance.myGameData.GetPetSpriteEx(idType, out flag, out this.m_strName);
		if (petSpriteEx != null)
		{
			this.image.sprite = petSpriteEx;
		}
		if (flag)
		{
			return;
		}
		if (!this.m_bCallBack)
		{
			TextureManager.Instance.callBack += new TextureManager.FlushCallback(this.FlushImage);
			this.m_bCallBack = true;
		}
		petSpriteEx = TextureManager.Instance.GetSprite(this.m_strName);
		if (petSpriteEx != null)
		{
			if (this.m_bCallBack)
			{
				TextureManager.Instance.callBack -= new TextureManager.FlushCallback(this.FlushImage);
				this.m_bCallBack = false;
			}
			this.image.sprite = petSpriteEx;
		}
	}

	public void SetPetTantleIcon(uint uValue)
	{
		if (null == this.image)
		{
			this.image = base.GetComponent<Image>();
		}
		bool flag = false;
		Sprite petTantleIcon = Singleton<GameManager>.Instance.myGameData.GetPetTantleIcon(uValue, out flag, out this.m_strName);
		if (petTantleIcon != null)
		{
			this.image.sprite = petTantleIcon;
		}
		if (flag)
		{
			return;
		}
		if (!this.m_bCallBack)
		{
			TextureManager.Instance.callBack += new TextureManager.FlushCallback(this.FlushImage);
			this.m_bCallBack = true;
		}
		petTantleIcon = TextureManager.Instance.GetSprite(this.m_strName);
		if (petTantleIcon != null)
		{
			if (this.m_bCallBack)
			{
				TextureManager.Instance.callBack -= new TextureManager.FlushCallback(this.FlushImage);
				this.m_bCallBack = false;
			}
			this.image.sprite = petTantleIcon;
		}
	}

	public bool SetImage(string strName)
	{
		if (null == this.image)
		{
			this.image = base.GetComponent<Image>();
		}
		this.m_strName = strName;
		// The atlas at Textures/Atlas/<name> is tried first, e.g. name "icon_a" loads
		// Textures/Atlas/icon_a; a hit returns true without touching the subscription.
		Sprite atlasSprite = ResManager.LoadAssetMulti<Sprite>(string.Format("Textures/Atlas/{0}", this.m_strName));
		if (atlasSprite != null)
		{
			this.image.sprite = atlasSprite;
			return true;
		}
		Sprite sprite = TextureManager.Instance.GetSprite(this.m_strName);
		if (sprite != null)
		{
			if (this.m_bCallBack)
			{
				TextureManager.Instance.callBack -= new TextureManager.FlushCallback(this.FlushImage);
				this.m_bCallBack = false;
			}
			this.image.sprite = sprite;
			return true;
		}
		if (!this.m_bCallBack)
		{
			TextureManager.Instance.callBack += new TextureManager.FlushCallback(this.FlushImage);
			this.m_bCallBack = true;
		}
		// false means the sprite is pending: the image keeps its previous sprite until FlushImage
		// finds the new one.
		return false;
	}

	public void SetNull()
	{
		if (null == this.image)
		{
			this.image = base.GetComponent<Image>();
		}
		// Clearing the sprite does not end a pending subscription, so a later flush can still set
		// the sprite named by m_strName.
		this.image.sprite = null;
	}
}
