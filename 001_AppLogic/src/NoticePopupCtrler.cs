/*
 * A notice popup whose text is set through SetContent. A click hides it only when isMessageOnly is
 * true, and that flag starts false. CloseMe deactivates the object directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoticePopupCtrler : MonoBehaviour {

    public RectTransform panel;

    public Text content;
    public Text text;

    public GameObject buttonNode;

    bool isMessageOnly = false;


    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnClick()
    {
        if (isMessageOnly)
        {
            CloseMe();
        }
        
    }

    public void CloseMe()
    {
        gameObject.SetActive(false);
    }

    public void SetContent( string text )
    {
        content.text = text;

    }


}
