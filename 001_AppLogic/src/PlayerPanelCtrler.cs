/*
 * Player summary panel showing name, level, profession, god-power level, a VIP or super-VIP badge,
 * and the avatar. Values come from the hero data on GameManager, or from PlayerDummy when SetStat
 * gets false. Avatar drawing is gated by isAvatarLoaded: OnEnable starts SetAvatar, which shows
 * the avatar only if the flag is clear and then sets it. SetStat clears the flag, so the next
 * enable redraws. Clicks open the player window only in self mode.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using AppLogic;

public class PlayerPanelCtrler : MonoBehaviour, IPointerClickHandler
{
    public Text playerName;
    public Text playerLevel;
    public Text playerJob;
    public Text playerGodPowerLevel;
    public GameObject vipNode;
    public AvatarCullCtrler avatar;
    public Text vipLevelText;

    // 超级会员
    public GameObject svipNode;
    public GameObject svip1;
    public GameObject svip2;
    public GameObject svip3;

    /// <summary>
    /// Self mode; Awake forces it to true and SetState can change it.
    /// </summary>
    private bool m_bMainSelf = true;
    private GameManager gm;

    private bool isAvatarLoaded = false;

    public void SetState(bool bSelf = true)
    {
        m_bMainSelf = bSelf;
    }

    private void Awake()
    {
        gm = Singleton<GameManager>.Instance;
        m_bMainSelf = true;

    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnEnable()
    {
        // Skipped while hero data is not ready; the look face is offset by 10000.
        if (Singleton<GameManager>.Instance.heroDataPool != null && Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo != null)
            StartCoroutine(SetAvatar(Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwLookFace + 10000));
    }

    public void SetName(string name)
    {
        playerName.text = name;
    }

    public void SetStat(bool bSelf = true)
    {

        // Each value is cast to byte, so anything above 255 wraps; for example, 300 shows as 44.
        byte nLevel = (byte)Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.ucLevel;
        byte nPro = (byte)Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.ucProfession;
        byte nGodLev = (byte)Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.ucGodLevel;
        if (!bSelf)
        {
            nLevel = (byte)Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_ucLevel;
            nPro = (byte)Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_ucProfession;
            nGodLev = (byte)Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_ucGodLevel;
        }
        // Level shows as "LV." followed by the number, for example LV.45.
        playerLevel.text = "LV." + nLevel;
        playerJob.text = Singleton<GameContents>.Get().professionalNameConfig.GetStrById(nPro);
        playerGodPowerLevel.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(20006) + nGodLev;

        SetVip(bSelf);
        isAvatarLoaded = false;
    }

    public void SetVip(bool bSelf = true)
    {
        // vip 
        if (bSelf)
        {
            uint svipLev = Singleton<GameManager>.Instance.heroDataPool.SVipLev;
            // svipLev is unsigned, so this is the zero case: the plain VIP badge with the VIP
            // level number.
            if (svipLev <= 0)
            {
                vipNode.SetActive(true);
                svipNode.SetActive(false);
                uint vipLev = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwVipLevel;
                vipLevelText.text = vipLev.ToString();

            }
            else
            {
                // Levels 1 to 3 each pick one of three badges; higher levels leave all nodes as
                // they were.
                if (svipLev == 1)
                {
                    vipNode.SetActive(false);
                    svipNode.SetActive(true);
                    svip1.SetActive(true);
                    svip2.SetActive(false);
                    svip3.SetActive(false);
                }
                else if (svipLev == 2)
                {
                    vipNode.SetActive(false);
                    svipNode.SetActive(true);
                    svip1.SetActive(false);
                    svip2.SetActive(true);
                    svip3.SetActive(false);
                }
                else if (svipLev == 3)
                {
                    vipNode.SetActive(false);
                    svipNode.SetActive(true);
                    svip1.SetActive(false);
                    svip2.SetActive(false);
                    svip3.SetActive(true);
                }

            }
        }
        else
        {
            // Another player's panel shows no VIP badge at all.
            vipNode.SetActive(false);
            svipNode.SetActive(false);
        }
    }

    public void Reset()
    {
        // Only the VIP node and the three stat texts are cleared; the name, super-VIP badge and
        // avatar keep their values.
        vipNode.SetActive(false);

        playerLevel.text = string.Empty;
        playerJob.text = string.Empty;
        playerGodPowerLevel.text = string.Empty;
    }



    IEnumerator SetAvatar(uint dwid)
    {
        if (isAvatarLoaded)
        {
            yield break;
        }
        avatar.Show(dwid);

        isAvatarLoaded = true;
        yield return null;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (m_bMainSelf)
        {
            // Opens the player window over the main dialog, then calls Flush on it so it shows
            // current data.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameWndPlayer, null, AppMainScene.EnumSubDlg.GameMainDlg, false);
            GUIBaseWindow dlg = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameWndPlayer);
            if (dlg != null)
                dlg.Flush();
        }
    }

    /// <summary>
    /// Redraws the avatar at once, without checking or setting isAvatarLoaded.
    /// </summary>
    public void FlushAvatar(uint dwid)
    {
        avatar.Show(dwid);
    }
}
