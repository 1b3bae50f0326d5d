/*
 * Feeds an EnhancedScroller with the syndicate member list kept in GameManager's synMemberData and
 * fetches that list page by page. The first Init makes this object the scroller's delegate and
 * asks for page 0. Later calls refresh the counters and request again up to the last page reached.
 * Scrolling near the end of the loaded rows asks synMemberData to continue, and isReceiving holds
 * back further requests until AddData is called. The cell count, size and contents are all read
 * from ListSynMember through the delegate methods.
 */
using CppMsg;
using EnhancedUI.EnhancedScroller;
using GameLogic.LogicObj;
using UnityEngine;
using UnityEngine.UI;

public class LegionScrollViewCtrler : MonoBehaviour, IEnhancedScrollerDelegate
{
    public EnhancedScroller myScroller;

    public Text onlineNumber;

    public Text totalNumber;

    public GameObject arrow1;

    public GameObject arrow2;


    /// <summary>
    /// Whether the list is expanded; ButtonClicked toggles it together with the visible arrow.
    /// </summary>
    protected bool isShowing = true;
    /// <summary>
    /// Cell prefab component, loaded on the first GetCellView and then reused as the key for
    /// scroller.GetCellView.
    /// </summary>
    private LegionMemberButtonCellView buttonPrefab;

    /// <summary>
    /// Furthest scroll position seen so far; Reset clears it.
    /// </summary>
    private float maxPosition;

    /// <summary>
    /// Used both as every cell's size and in the load-more threshold in ScrollerScrolled.
    /// </summary>
    public float cellHeight = 122;

    /// <summary>
    /// The first Init wires the delegate and requests page 0, and later calls refresh instead.
    /// Reset sets this flag back.
    /// </summary>
    private bool isFirstRefresh = true;
    /// <summary>
    /// Makes Update send the page 0 request at most once after syndicate attributes appear, until
    /// Reset.
    /// </summary>
    private bool isRequestSent = false;

    /// <summary>
    /// Set when a further page is requested and cleared in AddData, so each arrival allows one more
    /// request.
    /// </summary>
    private bool isReceiving = false;
    /// <summary>
    /// Loaded members divided by 4, e.g. 10 members give page 2; it is passed to
    /// SendRequestUntilAtPage when the view is opened again.
    /// </summary>
    private int reachedPage = 0;

    void Awake()
    {
        onlineNumber.text = "0";
        // The scroll callback is set here, while Delegate is assigned only in Init.
        myScroller.scrollerScrolled = ScrollerScrolled;
    }

    void Start()
    {
    }

    void Update()
    {
        // Polls until syndicate attributes exist, then requests page 0 once.
        if (Singleton<GameManager>.Instance.syndicateData !=null && Singleton<GameManager>.Instance.syndicateData.synAttrInfo != null && !isRequestSent)
        {
            Singleton<GameManager>.Instance.synMemberData.SendSynMemberListRequest(0);
            isRequestSent = true;
        }
    }

    private void Refresh()
    {
        // Without member data both counters show 0. The total comes from the syndicate population
        // and the online count from loaded members with nOnline above 0, so both can differ while
        // pages are still missing.
        if (Singleton<GameManager>.Instance.synMemberData == null || Singleton<GameManager>.Instance.synMemberData.ListSynMember == null)
        {
            totalNumber.text = "0";
            onlineNumber.text = "0";
            return;
        }
        totalNumber.text = Singleton<GameManager>.Instance.syndicateData.synAttrInfo.dwSyndicatePopulation.ToString();
        int onlineNum =
            Singleton<GameManager>.Instance.synMemberData.ListSynMember.FindAll(
                item => item.nOnline > 0).Count;
        onlineNumber.text = onlineNum.ToString();
        if (Singleton<GameManager>.Instance.synMemberData.ListSynMember != null &&
            Singleton<GameManager>.Instance.synMemberData.ListSynMember.Count > 0)
        {
            myScroller.ReloadData();
            //滚动条抖一下，显示新成员信息
            myScroller.ScrollRect.verticalNormalizedPosition += 0.001f;
        }
    }

    /// <summary>
    /// 监听是否下拉到底部
    /// </summary>
    /// <param name="scroller"></param>
    /// <param name="val"></param>
    /// <param name="position"></param>
    void ScrollerScrolled(EnhancedScroller scroller, Vector2 val, float position)
    {
        // Stops once there is no list or synMemberData reports that all data has arrived.
        if (Singleton<GameManager>.Instance.synMemberData == null ||
            Singleton<GameManager>.Instance.synMemberData.ListSynMember == null ||
            Singleton<GameManager>.Instance.synMemberData.IsAllDataReceived == true)
            return;
        reachedPage = Singleton<GameManager>.Instance.synMemberData.ListSynMember.Count/4;
        if (maxPosition < position)
        {
            maxPosition = position;
        }

        //这里再个cell高度和spacing上要有判断，否则再不同机器上效果可能不太一样
        if (!isReceiving && maxPosition >= position &&
            position >= (Singleton<GameManager>.Instance.synMemberData.ListSynMember.Count - 4)*(cellHeight + myScroller.spacing))
        {
            // Reached only when no request is pending and the position is at or past (Count − 4) ×
            // (cellHeight + spacing). For example, 20 members, height 122 and spacing 0 give 16 ×
            // 122 = 1952.
            isReceiving = true;
            Singleton<GameManager>.Instance.synMemberData.ContinueSendQuestIfNotFinished();
        }
    }

    /// <summary>
    /// 每次进入成员信息界面重新发起请求
    /// 防止请求不成功，下拉刷新一直不触发
    /// </summary>
    void SendRequestUntilAtReachedPage()
    {
        // reachedPage only changes in ScrollerScrolled, so before any scrolling it is 0.
        GameManager.Get().synMemberData.SendRequestUntilAtPage(reachedPage);
    }

    public void Init()
    {
        // On the first call, it only wires the delegate and requests page 0. Later calls redraw
        // from the data already held and request again up to reachedPage.
        if (isFirstRefresh)
        {
            myScroller.Delegate = this;
            isFirstRefresh = false;
            Singleton<GameManager>.Instance.synMemberData.SendSynMemberListRequest(0);
        }
        else
        {
            Refresh();
            SendRequestUntilAtReachedPage();
        }
    }

    public void Reset()
    {
        // Returns to the first-open state, so Update sends page 0 again and the next Init rewires.
        // isReceiving and isShowing are kept.
        isRequestSent = false;
        isFirstRefresh = true;
        maxPosition = 0;
        reachedPage = 0;
    }

    /// <summary>
    /// 添加一个成员
    /// </summary>
    public void AddData()
    {
        // Clears the pending flag, so the next scroll near the end can request again.
        isReceiving = false;
        Refresh();
    }
    
    public void UpdateMemberInfo(SynMember pdata)
    {
        if (Singleton<GameManager>.Instance.synMemberData.ListSynMember == null) return;
        // Matches the member by szName. An unknown name is ignored, and a match is updated in
        // place before the redraw.
        var temp =
                Singleton<GameManager>.Instance.synMemberData.ListSynMember.Find(
                    item => item.szName.Equals(pdata.szName));
        if (temp == null) return;

        temp.UpdateInfo(pdata);
        Refresh();
    }

    public void ButtonClicked()
    {
        if (isShowing == true)
        {
            myScroller.gameObject.SetActive(false);
            isShowing = false;
            arrow1.SetActive(true);
            arrow2.SetActive(false);
        }
        else
        {
            myScroller.gameObject.SetActive(true);
            isShowing = true;
            arrow1.SetActive(false);
            arrow2.SetActive(true);
        }
    }

    /// <summary>
    /// cell的个数
    /// </summary>
    /// <param name="scroller"></param>
    /// <returns></returns>
    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        // Zero cells until member data exists.
        if (Singleton<GameManager>.Instance.synMemberData != null &&
            Singleton<GameManager>.Instance.synMemberData.ListSynMember != null)
            return Singleton<GameManager>.Instance.synMemberData.ListSynMember.Count;
        return 0;
    }

    /// <summary>
    /// cell的高度
    /// </summary>
    /// <param name="scroller"></param>
    /// <param name="dataIndex"></param>
    /// <returns></returns>
    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return cellHeight;
    }

    /// <summary>
    /// 获取cell
    /// </summary>
    /// <param name="scroller"></param>
    /// <param name="dataIndex">该cell的数据的索引</param>
    /// <param name="cellIndex"></param>
    /// <returns></returns>
    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        if (buttonPrefab == null)
        {
            GameObject obj = ResManager.LoadAsset<GameObject>("Prefab/GUI/SocialView/LegionMemberButton.prefab");
            buttonPrefab = obj.GetComponent<LegionMemberButtonCellView>();
        }
        LegionMemberButtonCellView view = scroller.GetCellView(buttonPrefab) as LegionMemberButtonCellView;
        // dataIndex indexes ListSynMember directly, so it relies on the count that
        // GetNumberOfCells returned.
        view.SetData(Singleton<GameManager>.Instance.synMemberData.ListSynMember[dataIndex]);
        return view;
    }
}
