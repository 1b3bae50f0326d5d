/*
 * Logs the name of each link clicked on the TextRich on the same object, listening only while this
 * component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class testHref : MonoBehaviour
{
    public TextRich textPic;

    private void Awake()
    {
        textPic = GetComponent<TextRich>();
    }

    private void OnEnable()
    {
        textPic.onHrefClick.AddListener(OnHrefClick);
    }

	private void OnDisable()
	{
		textPic.onHrefClick.RemoveListener(OnHrefClick);
	}

	void OnHrefClick(string hrefName)
    {
		Debug.Log("点击了 " + hrefName);
	}
}
