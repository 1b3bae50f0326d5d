/*
 * Loads an avatar sprite for a numeric user id and shows it in a normal image, a grey image, or
 * neither. SetData fills both images with the same sprite and switches the mask on. The Show and
 * ShowGrey methods each hide the other image first, so at most one of the two images is left
 * visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class AvatarCullCtrler : MonoBehaviour
{
    public Image avatarGeneral;
    public Image avatarGeneralGrey;
    public GameObject generalMask;

    public void SetData(uint uid)
    {
        string vendor = SystemInfo.graphicsDeviceVendor;

        string postfix = "png";

        // The id picks its atlas folder by integer division, e.g. uid 1234567 gives highIdx 12 and
        // the path Textures/Atlas/Avatars_12/1234567.png.
        uint highIdx = uid / 100000;

        //默认所有人都加载png。不是png的，需替换为png

        Sprite spriteAvatarGenral = ResManager.LoadAssetMulti<Sprite>(string.Format("Textures/Atlas/Avatars_{0}/{1}.{2}", highIdx, uid, postfix));
        // A failed load falls back to one fixed default avatar, so both images always receive this
        // fallback rather than an empty sprite.
        if (spriteAvatarGenral == null)
        {
            spriteAvatarGenral = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Avatars_0/10000.png");
        }
        if (generalMask)
        {
            generalMask.SetActive(true);
        }

        if (avatarGeneral != null)
        {
            avatarGeneral.sprite = spriteAvatarGenral;
        }

        if (avatarGeneralGrey != null)
        {
            avatarGeneralGrey.sprite = spriteAvatarGenral;
        }
    }

    public void Show(uint uid)
    {
        SetData(uid);

        HideGrey();
        // Show() calls HideGrey again, so the grey image ends hidden and the normal one visible.
        Show();
    }

    public void Show()
    {
        HideGrey();

        if (avatarGeneral == null)
        {
            return;
        }
        avatarGeneral.gameObject.SetActive(true);
    }

    public void Hide()
    {
        if (avatarGeneral == null)
        {
            return;
        }
        avatarGeneral.gameObject.SetActive(false);
    }

    public void ShowGrey()
    {
        Hide();

        if (avatarGeneralGrey == null)
        {
            return;
        }
        avatarGeneralGrey.gameObject.SetActive(true);
    }

    public void HideGrey()
    {
        if (avatarGeneralGrey == null)
        {
            return;
        }
        avatarGeneralGrey.gameObject.SetActive(false);
    }
}
