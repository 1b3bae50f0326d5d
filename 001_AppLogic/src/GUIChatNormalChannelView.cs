/*
 * Shows a normal chat channel's rich text and lays a small channel flag object over each position
 * marker that the text reports. Awake wires the text's link clicks and its two custom-position
 * callbacks to this window. DealCustomPos rebuilds the set of visible flags and their labels.
 * DealCustomPosChange then moves those flags onto the marker positions, pairing the i-th marker
 * with the i-th visible flag. Flags come from a pool that grows on demand and is never shrunk;
 * flags that are not needed are deactivated rather than destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 聊天 普通频道界面 GUIChatNormalChannelView
/// </summary>
public class GUIChatNormalChannelView : GUIBaseWindow
{
    public NdTextRich chatText;
    public RectTransform inputRectTransform;

    public RectTransform viewContentRectTransform;
    private Vector2? m_NormalTextViewSize;
    /// <summary>
    /// Returns the content's sizeDelta as it was on the first read, and that cached value on every
    /// later read, even if the layout has changed since.
    /// </summary>
    public Vector2? NormalTextViewSize
    {
        get
        {
            if (!m_NormalTextViewSize.HasValue)
                m_NormalTextViewSize = viewContentRectTransform.sizeDelta;
            return m_NormalTextViewSize;
        }
    }
    private Vector2? m_NormalTextContentPosition;
    /// <summary>
    /// Cached the same way: the first read fixes the value for the rest of this component's life.
    /// </summary>
    public Vector2? NormalTextContentPosition
    {
        get
        {
            if (!m_NormalTextContentPosition.HasValue)
                m_NormalTextContentPosition = viewContentRectTransform.anchoredPosition;
            return m_NormalTextContentPosition;
        }
    }
    private Vector2? m_NormalTextChatContentSize;
    /// <summary>
    /// Captures the chat text's own sizeDelta on first access and returns that snapshot from then
    /// on.
    /// </summary>
    public Vector2? NormalTextChatContentSize
    {
        get
        {
            if (!m_NormalTextChatContentSize.HasValue)
                m_NormalTextChatContentSize = chatText.rectTransform.sizeDelta;
            return m_NormalTextChatContentSize;
        }
    }

    /// <summary>
    /// Every flag object this window has ever instantiated, active or not; GetChannelFlagObj reuses
    /// inactive entries before creating new ones.
    /// </summary>
    private List<GameObject> m_ChannelFlagObjs = new List<GameObject>();
    /// <summary>
    /// Flags in use for the current text, in the order their markers were visited by DealCustomPos.
    /// </summary>
    private List<GameObject> m_CurShowChannelFlagObjs = new List<GameObject>();

    private RectTransform m_RectTransform;

    /// <summary>
    /// Hooks are set here so that the text can call back into this window as soon as it lays out
    /// content.
    /// </summary>
    void Awake()
    {
        chatText.onHrefClick.AddListener(OnHrefClick);
        chatText.UpdateCustomPos = DealCustomPos;
        chatText.UpdateCustomPosChange = DealCustomPosChange;

        m_RectTransform = GetComponent<RectTransform>();
    }

    void OnDestroy()
    {
        chatText.onHrefClick.RemoveListener(OnHrefClick);
        chatText.UpdateCustomPos = null;
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
    }

    /// <summary>
    /// Link handling is delegated to GUIChatArray together with the text component, so the click
    /// logic lives in one place for all channels.
    /// </summary>
    public void OnHrefClick(string linkIndex)
    {
        GUIChatArray.OnHrefClick(chatText, linkIndex);
    }

    /// <summary>
    /// Only repositions the flags; it assumes DealCustomPos has already filled
    /// m_CurShowChannelFlagObjs for the same marker list, and it stops at the first index that has
    /// no flag.
    /// </summary>
    public void DealCustomPosChange()
    {
        for (int i = 0; i < chatText.PosIndexInfos.Count; i++)
        {
            TextRich.PosIndexInfo posIndexInfo = chatText.PosIndexInfos[i];
            if (posIndexInfo != null)
            {
                if (i >= m_CurShowChannelFlagObjs.Count)
                    break;

                RectTransform flagTrans = m_CurShowChannelFlagObjs[i].GetComponent<RectTransform>();
                // Centres the flag horizontally on the marker; for example, pos.x = 120 with a
                // 40-wide flag gives an anchored x of 100, while y is used unchanged.
                flagTrans.anchoredPosition = new Vector2(posIndexInfo.pos.x - flagTrans.rect.size.x / 2, posIndexInfo.pos.y);
            }
        }
    }

    public void DealCustomPos()
    {
        //清除原先的标示
        for (int i = 0; i < m_ChannelFlagObjs.Count; i++)
        {
            // Hides every pooled flag first, so flags left over from a longer earlier text do not
            // stay on screen.
            if (m_ChannelFlagObjs[i] != null)
                m_ChannelFlagObjs[i].SetActive(false);
        }

        // Rebuilt from scratch on each call, so its entries always match the latest marker list.
        m_CurShowChannelFlagObjs.Clear();
        for (int i = 0; i < chatText.PosIndexInfos.Count; i++)
        {
            TextRich.PosIndexInfo posIndexInfo = chatText.PosIndexInfos[i];
            if (posIndexInfo != null)
            {
                // Each non-null marker gets one flag, labelled with the marker's data string.
                GameObject flagObj = GetChannelFlagObj();
                flagObj.GetComponentInChildren<UnityEngine.UI.Text>().text = posIndexInfo.data;
                m_CurShowChannelFlagObjs.Add(flagObj);
            }
        }
    }

    /// <summary>
    /// Returns the first pooled flag that is not active, after reactivating it. Otherwise it
    /// instantiates the flag prefab under a child of the chat text named ChannelFlag, creating that
    /// container with zero position and unit scale if it is absent. The new flag is added to the
    /// pool.
    /// </summary>
    GameObject GetChannelFlagObj()
    {
        for (int i = 0; i < m_ChannelFlagObjs.Count; i++)
        {
            if (m_ChannelFlagObjs[i] != null && !m_ChannelFlagObjs[i].activeSelf)
            {
                m_ChannelFlagObjs[i].SetActive(true);
                return m_ChannelFlagObjs[i];
            }
        }

        // Returns null if instantiation yields nothing, and in that case the pool is left
        // unchanged.
        GameObject flagObj = Instantiate(ResManager.LoadAsset<GameObject>("Prefab/GUI/Chat/ChatChannelFlag.prefab"));
        if (flagObj == null)
            return null;

        Transform parentTrans = chatText.transform.Find("ChannelFlag");
        if(parentTrans == null)
        {
            parentTrans = new GameObject("ChannelFlag").transform;
            parentTrans.parent = chatText.transform;
            parentTrans.localPosition = Vector3.zero;
            parentTrans.localScale = Vector3.one;
        }

        // Reset after parenting so the flag starts at the container's origin at normal size,
        // before DealCustomPosChange places it.
        flagObj.GetComponent<RectTransform>().SetParent(parentTrans);
        flagObj.transform.localPosition = Vector3.zero;
        flagObj.transform.localScale = Vector3.one;
        m_ChannelFlagObjs.Add(flagObj);
        return flagObj;
    }


    void OnGUI()
    {
    }
}
