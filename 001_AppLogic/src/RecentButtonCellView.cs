/*
 * Renders one row in a recent-login server list. SetData turns a saved record into display data,
 * fills the labels and load indicator, and queues one extra avatar refresh for the next
 * LateUpdate. The row's main panel can be dragged left to reveal an operate area of width
 * operatePanelWidth; when the drag ends, Update springs it fully open or fully closed. While a
 * drag is in progress, click and delete are ignored so a swipe doesn't also select or delete. Drag
 * events are forwarded to optional listeners, and click and delete hand back the built
 * ServerScrollerData or the original record.
 */
using Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;

public class RecentButtonCellView : MenuPrefabs.ServerDlg.ServerButtonCellViewBase {

    public delegate void OnClickDelegate(ServerScrollerData data);

    public delegate void OnDeleteDelegate(RecentLoginServerXmlData data);

    public delegate void OnItemBeginDragDele(PointerEventData data);

    public delegate void OnItemDragDele(PointerEventData data);

    public delegate void OnItemEndDragDele(PointerEventData data);

    public OnDeleteDelegate onDelete;

    public OnItemBeginDragDele onItemBeginDrag;
    public OnItemEndDragDele onItemEndDrag;
    public OnItemDragDele onItemDrag;

    public Text nameText;
    public Text lastUserText;
    public Text lastRecordText;
    public AvatarCullCtrler avatar;

    /// <summary>
    /// Distance the panel slides to fully reveal the operate area; half of it is the open/close
    /// threshold used in Update.
    /// </summary>
    public float operatePanelWidth = 150;

    public RectTransform mainPanelRT;

    public ChooseServerButtonCellView.OnClickDelegate onCellClick;

    private ServerScrollerData serverData;

    private RecentLoginServerXmlData localData;

    private uint dwLookFaceId;

    private bool isAvatarLoaded;
    private bool isDragging;
    private bool isNeedAnimate;

    private void Update()
    {
        // Runs only after a drag ends and until the panel settles. With a width of 150, x = -80 is
        // past -75, so it springs toward -150 and snaps there once below -149; x = -60 springs
        // back toward 0 and snaps there once above -0.05.
        if (isNeedAnimate && !isDragging)
        {
            if (mainPanelRT.anchoredPosition.x < -operatePanelWidth / 2)
            {
                float x = MathfEx.Spring(mainPanelRT.anchoredPosition.x, -operatePanelWidth, 0.2f);
                mainPanelRT.anchoredPosition = new Vector2(x, mainPanelRT.anchoredPosition.y);
                if (mainPanelRT.anchoredPosition.x < -operatePanelWidth + 1)
                {
                    isNeedAnimate = false;
                    mainPanelRT.anchoredPosition = new Vector2(-operatePanelWidth, mainPanelRT.anchoredPosition.y);
                }
            }
            else
            {
                float x = MathfEx.Spring(mainPanelRT.anchoredPosition.x, 0, 0.2f);
                mainPanelRT.anchoredPosition = new Vector2(x, mainPanelRT.anchoredPosition.y);
                if (mainPanelRT.anchoredPosition.x > -0.05f)
                {
                    isNeedAnimate = false;
                    mainPanelRT.anchoredPosition = new Vector2(0, mainPanelRT.anchoredPosition.y);
                }
            }
        }
    }


    public void SetData(RecentLoginServerXmlData data)
    {
        ResetUI();
        // The look face id is offset before display, so a saved 5 becomes 10005; the deferred
        // SetAvatar call reuses this same id.
        dwLookFaceId = data.dwLookFace + (uint)10000;
        avatar.Show(dwLookFaceId);
        serverData = new ServerScrollerData();
        serverData.name = data.name;
        serverData.showname = data.showname;
        serverData.lastRecord = Base.TimeStamp.StampToDateTime(data.timestamp.ToString()).ToString("yyyy-M-d HH:mm:ss");
        serverData.lastUsername = data.playername;
        serverData.versionID = data.versionID;
        serverData.sectionID = data.sectionID;
        nameText.text = serverData.showname;
        lastUserText.text = serverData.lastUsername;
        lastRecordText.text = serverData.lastRecord;
        localData = data;
        SetServerLoad();
        isAvatarLoaded = false;
    }

    public void OnClicked()
    {
        if (isDragging)
        {
            return;
        }

        if (onCellClick != null)
        {
            onCellClick(serverData);
        }
    }

    IEnumerator SetAvatar()
    {
        avatar.Show(dwLookFaceId);
        yield return null;
    }

    public void LateUpdate()
    {
        if (isAvatarLoaded)
        {
            return;
        }

        // Set before the coroutine starts, so each SetData leads to exactly one deferred avatar
        // call.
        isAvatarLoaded = true;
        StartCoroutine(SetAvatar());
    }

    public void OnDeleteOperate()
    {
        if (isDragging)
        {
            return;
        }

        if (onDelete != null)
        {
            onDelete(localData);
        }
    }

    public void OnBeginDrag(BaseEventData data)
    {
        isDragging = true;
        isNeedAnimate = false;
        if (onItemBeginDrag != null)
        {
            PointerEventData pointData = (PointerEventData)data;
            onItemBeginDrag(pointData);
        }
    }

    public void OnEndDrag(BaseEventData data)
    {
        isDragging = false;
        isNeedAnimate = true;
        if (onItemEndDrag != null)
        {
            PointerEventData pointData = (PointerEventData)data;
            onItemEndDrag(pointData);
        }
    }

    public void OnDrag(BaseEventData data)
    {
        PointerEventData pointData = (PointerEventData)data;
        // The position is checked before the pointer's horizontal delta is added, so the panel
        // follows the finger only while it sits between -operatePanelWidth and 0.
        if (mainPanelRT.anchoredPosition.x >= -operatePanelWidth && mainPanelRT.anchoredPosition.x <= 0)
        {
            mainPanelRT.anchoredPosition = new Vector2(mainPanelRT.anchoredPosition.x + pointData.delta.x, mainPanelRT.anchoredPosition.y);
        }

        if (onItemDrag != null)
        {
            onItemDrag(pointData);
        }
    }


    void SetServerLoad()
    {
        stat1.SetActive(false);
        stat2.SetActive(false);
        stat3.SetActive(false);
        // A value of -1 means no entry was found for this server name; the row then shows the
        // first indicator and logs the miss.
        int stat = -1;
        stat = Singleton<GameManager>.Instance.serverConfigXML.GetOnlineStat(serverData.name);
        if (stat == -1)
        {
            stat1.SetActive(true);
            LogModule.LogDebug(nameText.text + " onlineStat info not found");
        }
        else
        {
            // Lower readings are raised before bucketing: 40 becomes 60 and shows the second
            // indicator, 65 becomes 75 and shows the third, and 72 becomes 77. Zero and values of
            // 80 or more are left unchanged.
            if (stat > 0 && stat < 50)
            {
                stat += 20;
            }
            else if (stat >= 50 && stat < 60)
            {
                stat += 15;
            }
            else if (stat >= 60 && stat < 70)
            {
                stat += 10;
            }
            else if (stat >= 70 && stat < 80)
            {
                stat += 5;
            }
            if (stat < 50)
            {
                stat1.SetActive(true); //流畅
            }
            else if (stat >= 50 && stat < 75)
            {
                stat2.SetActive(true); //拥塞
            }
            else
            {
                stat3.SetActive(true); //爆满
            }
        }
    }

    /// <summary>
    /// Puts the panel back at the closed position before new data is shown.
    /// </summary>
    void ResetUI()
    {
        mainPanelRT.anchoredPosition = Vector2.zero;
    }
}
