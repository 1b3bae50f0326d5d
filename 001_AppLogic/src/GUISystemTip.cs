/*
 * Shows a text tip whenever an offline message arrives or ShowText is called, and hides itself
 * after showTime seconds. It also keeps the base Escape handling.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUISystemTip : GUIBaseWindow
{
    public Text textContent;
    public float showTime = 2;
    float m_TimeTick;
    void Awake()
    {
        // The listener added here is removed in OnDestroy, so no handler outlives the object.
        MessageHelper.AddListener<string>(MessageName.UI_RecvTargetOffLine, ShowSysTip);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<string>(MessageName.UI_RecvTargetOffLine, ShowSysTip);
    }

    void Start()
    {
        this.gameObject.SetActive(false);
    }

    void ShowSysTip(string tip)
    {
        ShowText(tip);
    }

    protected override void OnShow(bool show)
    {
        base.OnShow(show);
        m_TimeTick = 0;
    }

    //搬多出显示弹出消息用法
    public void ShowText(string text)
    {
        this.gameObject.SetActive(true);
        textContent.text = text;

        // Resetting the tick lets a new message run for the full showTime even when the tip is
        // already visible.
        m_TimeTick = 0;
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        m_TimeTick += Time.deltaTime;
        if(m_TimeTick > showTime)
        {
            this.gameObject.SetActive(false);
        }
    }
}
