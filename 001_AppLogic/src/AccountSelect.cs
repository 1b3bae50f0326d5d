/*
 * Slides a panel listing logged-in accounts down into view and back up when the arrow is clicked.
 * Awake records the panel's resting position and a target one panel-height lower. ArrowClicked
 * flips the shown flag, swaps the arrow glyph and starts an iTween value tween whose per-frame
 * callback writes the position back to the panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class AccountSelect : MonoBehaviour
{
    public RectTransform accountListPanel;
    public Text usernameText;
    public Text arrowText;
    GameObject _accountListItemPrefab;

    /// <summary>
    /// Records which way the next click goes; it starts false, so the first click shows the list.
    /// </summary>
    bool isAccountListShow;
    Vector2 accountListPanelOriginalPos;
    Vector2 accountListPanelDestPos;


    void Awake()
    {
        _accountListItemPrefab = (GameObject)ResManager.LoadAsset<GameObject>("Prefab/GUI/AppMainScene/AccountListItem.prefab");
        accountListPanelOriginalPos = new Vector2(accountListPanel.anchoredPosition.x, accountListPanel.anchoredPosition.y);
        // The target is the resting position moved down by the panel's own height: a resting
        // position of (0,100) with a height of 300 gives (0,-200).
        accountListPanelDestPos = accountListPanelOriginalPos + Vector2.down * accountListPanel.rect.size.y;
    }

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    //点击箭头展现或隐藏已登录的账号列表
    void ShowAccountList()
    {
        isAccountListShow = true;
        arrowText.text = "<";

        MoveDownAccountPanel();
    }

    void HideAccountList()
    {
        isAccountListShow = false;
        arrowText.text = ">";

        MoveUpAccountPanel();
    }

    public void ArrowClicked()
    {
        if (isAccountListShow)
            HideAccountList();
        else
            ShowAccountList();
    }

    void MoveDownAccountPanel()
    {
        // The tween starts from the current position rather than a stored end, so a click during
        // an animation reverses smoothly. iTween calls the onupdate method by name on this
        // GameObject, so renaming the callback stops the motion.
        iTween.ValueTo(gameObject, iTween.Hash("from", accountListPanel.anchoredPosition,
                                               "to", accountListPanelDestPos,
                                               "time", 0.5f,
                                               "easetype", iTween.EaseType.easeOutSine,
                                               "onupdate", "ChangeAccountPanelHeightCallback"));
    }

    void MoveUpAccountPanel()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", accountListPanel.anchoredPosition,
                                               "to", accountListPanelOriginalPos,
                                               "time", 0.5f,
                                               "easetype", iTween.EaseType.easeOutSine,
                                               "onupdate", "ChangeAccountPanelHeightCallback"));
    }

    void ChangeAccountPanelHeightCallback(Vector2 val)
    {
        accountListPanel.anchoredPosition = val;
    }
}
