/*
 * A cell showing one legion member's name, level, rank title and battle level, with the avatar
 * loaded one frame after the data is set. SetData clears isAvatarLoaded, and the next LateUpdate
 * sets it and starts SetAvatar once, so the avatar follows each rebinding of a reused cell. A
 * click broadcasts a pop-up menu request with the cell position, member name and online flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using GameLogic.LogicObj;
using EnhancedUI.EnhancedScroller;

public class LegionMemberButtonCellView : EnhancedScrollerCellView
{
    public SynMember SynMemberData { get; private set; }

    public Text nameText;
    public Text levelText;
    public Text rankText;
    public Text bpText;

    public AvatarCullCtrler avatarImage;

    private bool isAvatarLoaded = false;

    private void Awake()
    {

    }


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LateUpdate()
    {
        if (isAvatarLoaded)
        {
            return;
        }

        isAvatarLoaded = true;
        StartCoroutine(SetAvatar());
    }

    public void SetData(SynMember data)
    {
        SynMemberData = data;

        nameText.text = data.szName;
        levelText.text = data.nHeroLev + Singleton<GameContents>.Get().strDefConfig.GetStrById(20004);
        int nMemberTitle = 0;

        // Rank goes through text to an int; if parsing fails, a fixed string is shown instead of a
        // title.
        if (int.TryParse(data.nRank.ToString(), out nMemberTitle))
        {
            rankText.text = SynMemberTitleResource.GetInstance().GetTitle(Singleton<GameManager>.Instance.syndicateData.synAttrInfo.ucMemberTitle, nMemberTitle);
        }
        else
        {
            rankText.text = ND.GET_STR(10019);
        }
        bpText.text = data.nBattleLev + Singleton<GameContents>.Get().strDefConfig.GetStrById(20005);

        isAvatarLoaded = false;
    }

    public void SetLookFace(uint uid)
    {
        avatarImage.SetData(uid);
    }

    public void SetOnlineState(int nflag)
    {
        if (nflag > 0)
        {
            SetOnline();
        }
        else
        {
            SetOffline();
        }
    }

    public void SetOnline()
    {
        avatarImage.Show();
    }

    public void SetOffline()
    {
        avatarImage.ShowGrey();
    }

    IEnumerator SetAvatar()
    {
        // The local hero is matched by name and uses the hero's own look face. Others use
        // memberInfo, or the base 10000 when it is null. Ids are offset by 10000, so look face 5
        // gives 10005.
        if (SynMemberData.szName.Equals(Singleton<GameManager>.Instance.heroDataPool.HeroName))
        {
            SetLookFace(Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwLookFace + 10000);
        }
        else
        {
            if (SynMemberData.memberInfo == null)
            {
                SetLookFace(10000);
            }
            else
            {
                SetLookFace(SynMemberData.memberInfo.dwLookFace + 10000);
            }

        }
        // A positive nOnline shows the avatar normally; zero or less greys it.
        SetOnlineState(SynMemberData.nOnline);

        yield return null;
    }

    public void OnButtonClicked()
    {
        MessageHelper.Broadcast<Vector3, string, bool>(MessageName.ShowSocialPopMenu, transform.position, SynMemberData.szName, SynMemberData.nOnline > 0);
    }
}
