/*
 * Tab bar for the social view. buttonImages[0] and [1] are the highlight images of the friends and
 * legion tabs. Selecting a tab hides the previous highlight, shows the new one and calls that
 * tab's delegate.
 */
using UnityEngine;
using UnityEngine.UI;

public class SocialViewButtonCtrler : MonoBehaviour
{
    public FriendsSelectButtonDelegate onFriendsButtonSelect;
    public LegionSelectButtonDelegate onLegionButtonSelect;

    public Image[] buttonImages;

    /// <summary>
    /// Set to 0 in Awake, so the friends highlight is treated as the active one at start.
    /// </summary>
    private int lastSelectedButtonIndex;

    private readonly Color selectedColor = Color.white;
    private readonly Color normalColor = new Color(1f, 1f, 1f, 0.5f);

    public delegate void FriendsSelectButtonDelegate();
    public delegate void LegionSelectButtonDelegate();

    void Awake()
    {
        lastSelectedButtonIndex = 0;
    }

	void Start () {
	
	}
	
	void Update () {
	
	}

    public void SelectButton(int index)
    {
        // index must be within buttonImages. Selecting the current tab hides and then reshows the
        // same image.
        buttonImages[lastSelectedButtonIndex].gameObject.SetActive(false);
        buttonImages[index].gameObject.SetActive(true);
        lastSelectedButtonIndex = index;
    }

    public void SelectFriendsButton()
    {
        // With no subscriber nothing happens, not even the highlight change.
        if (onFriendsButtonSelect != null)
        {
            SelectButton(0);

            onFriendsButtonSelect();
        }
    }

    public void SelectLegionButton()
    {
        // The same rule applies to the legion tab: it is highlighted only when a handler is set.
        if (onLegionButtonSelect != null)
        {
            SelectButton(1);

            onLegionButtonSelect();
        }
    }
}
