/*
 * Small pop-up with up to two buttons, each with a label and an optional callback. ShowMsg sets
 * both and hides any button whose label is empty; pressing a button runs its callback, then Close
 * hides the menu and clears both callbacks.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemMenu : MonoBehaviour
{

    public Button m_btn1;
    public Text m_txt1;
    public Button m_btn2;
    public Text m_txt2;

    ItemMenuCallBack mCallback1;
    ItemMenuCallBack mCallback2;

    public void Awake()
    {
        m_btn1.onClick.AddListener(Btn1);
        m_btn2.onClick.AddListener(Btn2);
    }

    public void ShowMsg(string stringBtn1, ItemMenuCallBack callback1 = null,string stringBtn2 = "",ItemMenuCallBack callback2 = null)
    {
        gameObject.SetActive(true);
        mCallback1 = callback1;
        mCallback2 = callback2;
        // An empty label hides the button, so a single-button menu passes only the first pair.
        if (stringBtn1 != "")
        {
            m_btn1.gameObject.SetActive(true);
            m_txt1.text = stringBtn1;
        }
        else
        {
            m_btn1.gameObject.SetActive(false);
        }
        if (stringBtn2 != "")
        {
            m_btn2.gameObject.SetActive(true);
            m_txt2.text = stringBtn2;
        }
        else
        {
            m_btn2.gameObject.SetActive(false);
        }
    }

    public void Btn1()
    {
        if (mCallback1 != null)
        {
            mCallback1();
        }
        Close();
    }
    public void Btn2()
    {
        if (mCallback2 != null)
        {
            mCallback2();
        }
        Close();
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
        mCallback1 = null;
        mCallback2 = null;
    }


    public delegate void ItemMenuCallBack();
}
