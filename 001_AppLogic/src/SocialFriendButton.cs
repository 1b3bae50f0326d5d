/*
 * One entry in a social list. SetData stores a SocialDataBase record and shows its name. SetOnline
 * and SetOffline switch the avatar between normal and grey and show the phone, PC or offline
 * marker. SetData also clears isAvatarLoaded, so the next LateUpdate starts SetAvatar once for the
 * new record. A click goes to pigeonCallback when one is set; otherwise it broadcasts
 * ShowSocialPopMenu with the position, name and online flag.
 */
using System.Collections;
using GameLogic;
using GameLogic.LogicObj;
using Network;
using UnityEngine;
using UnityEngine.UI;

public class SocialFriendButton : MonoBehaviour
{
    public Text nameText;
    public Text legionText;
    public AvatarCullCtrler avatarImage;

    public Text offlineLabel;

    public GameObject onlinePhone;
    public GameObject onlinePC;

    private Image image;
    private SocialDataBase friendData;

    public SocialDataBase SocialData
    {
        get { return friendData; }
    }

    private bool isAvatarLoaded;

    /// <summary>
    /// Online flag as last set by SetOnline or SetOffline; it is sent with the pop-menu broadcast.
    /// </summary>
    private bool m_bOnLine;

    public PigeonCallBack pigeonCallback;

    void Awake()
    {
        image = GetComponent<Image>();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void LateUpdate()
    {
        // The guard makes the avatar load start once per SetData.
        if (isAvatarLoaded)
            return;
        isAvatarLoaded = true;
        StartCoroutine(SetAvatar());
    }

    /// <summary>
    /// 传入一个Friend，设置按钮
    /// </summary>
    /// <param name="data"></param>
    public void SetData(SocialDataBase data)
    {
        friendData = data;
        nameText.text = data.szName;
        // Both online markers are cleared here; SetOnline later turns on exactly one of them.
        onlinePhone.SetActive(false);
        onlinePC.SetActive(false);
        isAvatarLoaded = false;
    }

    /// <summary>
    /// 设置头像LookFace
    /// </summary>
    /// <param name="dwValue"></param>
    public void SetLookface(uint dwValue)
    {
        // dwValue is unsigned, so this only skips 0.
        if (dwValue <= 0) return;

        friendData.dwLookFace = dwValue;
    }

    IEnumerator SetAvatar()
    {
        // The model id is the value looked up by name plus 10000, e.g. 25 gives 10025.
        uint modelID = GameLogic.GameMain.LookFaceData.GetValueByName(friendData.szName) + 10000;
        avatarImage.SetData(modelID);
        yield return null;
    }

    public void OnButtonClick()
    {
        if (pigeonCallback != null)
        {
            pigeonCallback(this.friendData);
        }
        else 
            MessageHelper.Broadcast(MessageName.ShowSocialPopMenu, transform.position, friendData.szName, m_bOnLine);
    }

    public void SetOnline()
    {
        m_bOnLine = true;
        avatarImage.Show();
        offlineLabel.gameObject.SetActive(false);
        // isPhone above 0 selects the phone marker; otherwise the PC marker is shown.
        if (SocialData.isPhone > 0)
        {
            onlinePhone.SetActive(true);
        }
        else
        {
            onlinePC.SetActive(true);
        }
    }

    public void SetOffline()
    {
        m_bOnLine = false;
        avatarImage.ShowGrey();
        onlinePC.gameObject.SetActive(false);
        onlinePhone.gameObject.SetActive(false);
        offlineLabel.gameObject.SetActive(true);
    }

    public delegate void PigeonCallBack(SocialDataBase obj);
}
