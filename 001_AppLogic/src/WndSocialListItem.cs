/*
 * One reusable cell of the social scroll view. ScrollCellIndex assigns the cell an index, which is
 * looked up in mySocialManager to decide whether the cell is a group header (friends, school
 * members, partners, contacts, enemies), a person row or hidden. Flush rebuilds the cell from
 * current GameManager data each time, so every label, height and toggle it may touch is reset for
 * recycled cells. OnPointerClick uses the same index lookup to open the pop-up menu for a person
 * or to broadcast a header click that carries the group type.
 */
using UnityEngine;
using UnityEngine.UI;
using GameLogic.LogicObj;

/// <summary>
/// ScrollView的每个元素
/// </summary>
/// 
public class WndSocialListItem : MonoBehaviour
{

    public GameObject gameTitle;
    public GameObject gameInfo;
    public GameObject txtOpen;
    public GameObject txtClose;
    public Text mTextAmount;
    public Text mTextTitle;
    public Text nameText;

    public AvatarCullCtrler avatarImage;
    public Text offlineLabel;
    public GameObject onlinePhone;
    public GameObject onlinePC;

    public LayoutElement layout;

    /// <summary>
    /// Stays -1 until ScrollCellIndex assigns an index, so a Flush before that looks up index -1.
    /// </summary>
    private int mIndex = -1;
    /// <summary>
    /// 更新一个元素
    /// </summary>
    /// <param name="idx"></param>
    private void ScrollCellIndex(int idx)
    {
        // Renames the object, for example to "Cell 4", and redraws it for the new index.
        mIndex = idx;

        string cellName = "Cell " + idx.ToString();
        gameObject.name = cellName;

        Flush();
    }

    public void Flush()
    {
        // Cleared first so a cell reused for a person row does not keep header text.
        mTextAmount.text = "";
        mTextTitle.text = "";
        GameManager data = Singleton<GameManager>.Instance;
        SocialListItemType listType = data.mySocialManager.GetSoicalTypeByIndex(mIndex);
        // 91 is the header height and the default, and person rows raise it to 134 below.
        layout.preferredHeight = 91;
        switch (listType)
        {
            // An index the manager reports as an error hides the cell.
            case SocialListItemType.Social_ERROR:
                gameObject.SetActive(false);
                break;

            case SocialListItemType.Social_None:
                layout.preferredHeight = 134;
                // A person row without data is hidden rather than left showing an earlier entry.
                SocialDataBase sdata = data.mySocialManager.GetSoicalDataByIndex(mIndex);
                if (sdata != null)
                {
                    if (!gameObject.activeSelf)
                    {
                        gameObject.SetActive(true);
                    }
                    if (gameTitle.activeSelf)
                    {
                        gameTitle.SetActive(false);
                    }
                    if (!gameInfo.activeSelf)
                    {
                        gameInfo.SetActive(true);
                    }

                    nameText.text = sdata.szName;

                        // The avatar id is the stored look-face value for the name plus 10000.
                        uint tempFace = GameLogic.GameMain.LookFaceData.GetValueByName(sdata.szName) + 10000;
                        avatarImage.SetData(tempFace);

                    // All three status markers are turned off first, so exactly one, or none, is
                    // turned back on below.
                    onlinePC.gameObject.SetActive(false);
                    onlinePhone.gameObject.SetActive(false);
                    offlineLabel.gameObject.SetActive(false);
                    // An online person gets a normal avatar plus a phone icon when isPhone is
                    // positive, otherwise a PC icon. An offline person gets a grey avatar and the
                    // offline label.
                    if (sdata.bOnLine)
                    {
                        avatarImage.Show();

                        if (sdata.isPhone > 0)
                        {
                            onlinePhone.SetActive(true);
                        }
                        else
                        {
                            onlinePC.SetActive(true);
                        }
                    }
                    else
                    {
                        avatarImage.ShowGrey();
                        offlineLabel.gameObject.SetActive(true);
                    }
                }
                else
                    gameObject.SetActive(false);
                break;

            // Header rows show the title block and hide the person info block.
            case SocialListItemType.Social_Friend:
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }
                if (!gameTitle.activeSelf)
                {
                    gameTitle.SetActive(true);
                }
                if (gameInfo.activeSelf)
                {
                    gameInfo.SetActive(false);
                }
                // txtOpen shows while the group is collapsed and txtClose while it is expanded, so
                // exactly one is visible.
                txtOpen.SetActive(!data.mySocialManager.bOpenFriend);
                txtClose.SetActive(data.mySocialManager.bOpenFriend);
                // The count reads online/total, for example "3/10" for three of ten friends
                // online.
                mTextAmount.text = string.Format("{0}/{1}", data.friendData.online, data.friendData.total);
                mTextTitle.text = ND.GET_STR(30680);
                break;

            // The school member header works the same, using bOpenSchool and memberData's counts.
            case SocialListItemType.Social_SchoolMember:
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }
                if (!gameTitle.activeSelf)
                {
                    gameTitle.SetActive(true);
                }
                if (gameInfo.activeSelf)
                {
                    gameInfo.SetActive(false);
                }
                txtOpen.SetActive(!data.mySocialManager.bOpenSchool);
                txtClose.SetActive(data.mySocialManager.bOpenSchool);
                mTextAmount.text = string.Format("{0}/{1}", data.memberData.online, data.memberData.total);
                mTextTitle.text = ND.GET_STR(30681);
                break;
            // The partner header uses bOpenPartner and partnerData's counts.
            case SocialListItemType.Social_Partner:
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }
                if (!gameTitle.activeSelf)
                {
                    gameTitle.SetActive(true);
                }
                if (gameInfo.activeSelf)
                {
                    gameInfo.SetActive(false);
                }
                txtOpen.SetActive(!data.mySocialManager.bOpenPartner);
                txtClose.SetActive(data.mySocialManager.bOpenPartner);
                mTextAmount.text = string.Format("{0}/{1}", data.partnerData.online, data.partnerData.total);
                mTextTitle.text = ND.GET_STR(30682);
                break;
            // The contact header uses bOpenContact and contactData's counts.
            case SocialListItemType.Social_Contact:
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }
                if (!gameTitle.activeSelf)
                {
                    gameTitle.SetActive(true);
                }
                if (gameInfo.activeSelf)
                {
                    gameInfo.SetActive(false);
                }
                txtOpen.SetActive(!data.mySocialManager.bOpenContact);
                txtClose.SetActive(data.mySocialManager.bOpenContact);
                mTextAmount.text = string.Format("{0}/{1}", data.contactData.online, data.contactData.total);
                mTextTitle.text = ND.GET_STR(30683);
                break;
            // The enemy header uses bOpenEnemy and enemyData's counts.
            case SocialListItemType.Social_Enemy:
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }
                if (!gameTitle.activeSelf)
                {
                    gameTitle.SetActive(true);
                }
                if (gameInfo.activeSelf)
                {
                    gameInfo.SetActive(false);
                }
                txtOpen.SetActive(!data.mySocialManager.bOpenEnemy);
                txtClose.SetActive(data.mySocialManager.bOpenEnemy);
                mTextAmount.text = string.Format("{0}/{1}", data.enemyData.online, data.enemyData.total);
                mTextTitle.text = ND.GET_STR(30684);
                break;
        }
    }

    /// <summary>
    /// Resolves the clicked row the same way Flush does, so the click always matches what is drawn.
    /// </summary>
    public void OnPointerClick()
    {
        GameManager data = Singleton<GameManager>.Instance;
        SocialListItemType listType = data.mySocialManager.GetSoicalTypeByIndex(mIndex);
        switch (listType)
        {
            case SocialListItemType.Social_ERROR:
                break;

            case SocialListItemType.Social_None:

                SocialDataBase sdata = data.mySocialManager.GetSoicalDataByIndex(mIndex);
                if (sdata != null)
                {
                    // Sends the cell position, name and online flag, matching the parameters of
                    // SocialPopMenu.Show.
                    MessageHelper.Broadcast(MessageName.ShowSocialPopMenu, transform.position, sdata.szName, sdata.bOnLine);
                }
                break;
            case SocialListItemType.Social_Friend:
            case SocialListItemType.Social_SchoolMember:
            case SocialListItemType.Social_Partner:
            case SocialListItemType.Social_Contact:
            case SocialListItemType.Social_Enemy:
                // Every header type sends the same message with 2 and the group type as an int, so
                // one handler can tell the groups apart.
                MessageHelper.Broadcast(MessageName.WndSocialListItem, 2, (int)listType);
                break;
        }
    }
}
