/*
 * Shared base for the social group header buttons. It holds the online and total counts that
 * subclasses update, and Refresh writes them into the two labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class SocialGroupButtonBase : MonoBehaviour
{
    public Text onlineNum;
    public Text totalNum;
    public GameObject arrow1;
    public GameObject arrow2;

    protected bool isShowing = false;

    protected int online = 0;
    protected int total = 0;

    protected virtual void Refresh()
    {
        onlineNum.text = online.ToString();
        totalNum.text = total.ToString();
    }
}
