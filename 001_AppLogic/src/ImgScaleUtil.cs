/*
 * On screens at least 600 wide and 1000 tall, scales the Image by the inverse of its canvas scale
 * factor, e.g. factor 2 gives local scale 0.5, cancelling canvas scaling; smaller screens keep the
 * original scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImgScaleUtil : MonoBehaviour
{
	private Image MyImg;

	private void Awake()
	{
		this.MyImg = base.GetComponent<Image>();
	}

	private void Start()
	{
		if (Screen.width >= 600 && Screen.height >= 1000)
		{
			if (null == this.MyImg)
			{
				return;
			}
			float num = Mathf.Clamp(1f / this.MyImg.canvas.scaleFactor, -3.40282347E+38f, 3.40282347E+38f);
			this.MyImg.rectTransform.localScale = Vector3.one * num;
		}
	}
}
