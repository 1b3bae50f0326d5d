/*
 * Shows an earned score centred between two side labels. Each digit is given 60 units of width, so
 * 1234 gets 240; the crown then sits at 240 / 2 - 5 = 115, the left label at -(120 + 50 + 10) =
 * -180 and the right label at 120 + 50 + 15 = 185. The crown appears only when the score is above
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObtainIntegral : MonoBehaviour {

	public Text text;
	public RectTransform leftText;
	public RectTransform rightText;

    public RectTransform crown;
    public int leftOffset = 10;
    public int rightOffset = 15;
    public int crownOffset = 5;

	public void SetObtainIntegral(long integral)
	{
        int width = integral.ToString().Length * 60;
		text.text = integral.ToString();
        text.rectTransform.sizeDelta = new Vector2(width, text.rectTransform.sizeDelta.y);
        if (integral > 0)
        {
            crown.gameObject.SetActive(true);
            crown.anchoredPosition = new Vector2(width / 2 - crownOffset, crown.anchoredPosition.y);
        }
        else
        {
            crown.gameObject.SetActive(false);
        }

        leftText.anchoredPosition = new Vector2(-(width / 2 + 50 + leftOffset), 0);
        rightText.anchoredPosition = new Vector2(width / 2 + 50 + rightOffset, 0);
	}
}
