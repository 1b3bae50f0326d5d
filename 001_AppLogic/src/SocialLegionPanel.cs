/*
 * Fills the legion page from GameManager's syndicateData. Init shows the joined or not-joined
 * panel depending on whether synAttrInfo has a positive idSyndicate. It seeds the joined stats
 * with placeholders, then calls UpdateSynInfo to overwrite them with leader, level, member title
 * and total contribution. The announcement goes into both bbContent and legionAnnouncementText,
 * and Init and SetSynAnnounceMsg always write the same text to both. When the message is empty,
 * they fall back to a configured default string.
 */
using UnityEngine;
using UnityEngine.UI;

public class SocialLegionPanel : MonoBehaviour
{
    public GameObject notJoinedPanel;
    public GameObject joinedPanel;

    public Text statTitle;
    public Text statLevel;
    public Text statLeader;
    public Text statMyRank;
    public Text statBattlePointShared;
    public Text statTotalShare;

    public Text bbContent;

    public GameObject legionAnnouncement;

    public Text legionAnnouncementText;

    public LegionScrollViewCtrler legionScrollViewCtrler;

    private void Start()
    {

    }

    private void Update()
    {

    }

    void OnEnable()
    {
       
    }

    public void Init()
    {
        // A null synAttrInfo or an idSyndicate of 0 or less counts as not being in a legion.
        if (Singleton<GameManager>.Instance.syndicateData.synAttrInfo != null && Singleton<GameManager>.Instance.syndicateData.synAttrInfo.idSyndicate > 0)
        {
            joinedPanel.SetActive(true);
            notJoinedPanel.SetActive(false);
            // These are placeholder values. UpdateSynInfo replaces leader, level and rank below,
            // and UpdateProffer replaces the total share.
            statLeader.text = string.Empty;
            statLevel.text = string.Empty;
            statBattlePointShared.text = "0";
            statTotalShare.text = "0";
            statMyRank.text = Singleton<GameContents>.Get().synRankConfig.GetStrById(0);
            bbContent.text = string.IsNullOrEmpty(Singleton<GameManager>.Instance.syndicateData.announceMsg) ? Singleton<GameContents>.Instance.strDefConfig.GetStrById(20026) : Singleton<GameManager>.Instance.syndicateData.announceMsg;
            legionAnnouncementText.text = string.IsNullOrEmpty(Singleton<GameManager>.Instance.syndicateData.announceMsg) ? Singleton<GameContents>.Instance.strDefConfig.GetStrById(20026) : Singleton<GameManager>.Instance.syndicateData.announceMsg;
            UpdateSynInfo();
        }
        else
        {
            joinedPanel.SetActive(false);
            notJoinedPanel.SetActive(true);
        }

        // activeInHierarchy also requires every parent to be active, so the scroll list is
        // initialised only when the joined panel is actually visible, not merely switched on.
        if (joinedPanel.activeInHierarchy)
        {
            legionScrollViewCtrler.Init();
        }
    }

    public void SetSynAnnounceMsg(string content)
    {
        // Only spaces and '\n' are stripped from the two ends, so "  \nHi \n" becomes "Hi", while
        // tabs and '\r' remain. A message of only spaces and newlines falls back to the default
        // string. content must not be null.
        string synContent = content.TrimStart(new char[] { ' ', '\n' });
        synContent = synContent.TrimEnd(new char[] { ' ', '\n' });
        bbContent.text = string.IsNullOrEmpty(synContent) ? Singleton<GameContents>.Instance.strDefConfig.GetStrById(20026) : synContent;
        legionAnnouncementText.text = string.IsNullOrEmpty(synContent) ? Singleton<GameContents>.Instance.strDefConfig.GetStrById(20026) : synContent;
    }

    public void UpdateSynInfo()
    {
        // Returns without touching any label when there is no syndicate info, which leaves the
        // values from Init or an earlier call.
        if (Singleton<GameManager>.Instance.syndicateData == null || Singleton<GameManager>.Instance.syndicateData.synAttrInfo == null)
        {
            return;
        }
        statLeader.text = Singleton<GameManager>.Instance.syndicateData.synAttrInfo.szLeader;
        statLevel.text = Singleton<GameManager>.Instance.syndicateData.synAttrInfo.ucSynRank.ToString();
        statBattlePointShared.text = "0";


        int titleid = Singleton<GameManager>.Instance.syndicateData == null || Singleton<GameManager>.Instance.syndicateData.synAttrInfo == null ? 0 : Singleton<GameManager>.Instance.syndicateData.synAttrInfo.ucMemberTitle;
        // The rank text depends on both the member title id and usRank.
        statMyRank.text = SynMemberTitleResource.GetInstance().GetTitle(titleid, Singleton<GameManager>.Instance.syndicateData.synAttrInfo.usRank);

        UpdateProffer();
    }

    public void UpdateProffer()
    {
        // The total comes from the hero's attributes rather than syndicateData, so it can be
        // refreshed on its own after a contribution changes.
        statTotalShare.text = Singleton<GameManager>.Instance.heroAttribute.GetSyndicateProfferTotal().ToString();
    }
    public void UpdateSynName(string strname)
    {
        statTitle.text = strname;
    }

    public void ShowLegionAnnouncement(bool flag)
    {
        legionAnnouncement.SetActive(flag);
    }
}
