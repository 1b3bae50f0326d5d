/*
 * Shows the details of one clicked log row: its time, account, address, server, and a device icon
 * and label chosen from the row's channel and device codes. It is opened by the connection-log
 * dialog and closed by its own return button.
 */
using GameContent;
using UnityEngine;
using UnityEngine.UI;
using AppLogic.MainScene.Passport;

public class AppConnectionLogInformationDlg : MonoBehaviour
{
    public delegate void LockdownDelegate();

    public LockdownDelegate   onLockdownClicked;

    public Text     dateTimeText;
    public Text     accountText;
    public Text     ipText;
    public Text     serverText;
    public Image    mobileImg;
    public Image    pcImg;
    public Image    mobileImgOffline;
    public Image    pcImgOffline;
    public GameObject deviceNode;
    public Text       deviceText;
    public GameObject deviceUnderline;

    public GameObject panelLoginType;
    public GameObject lineUnderLoginType;

    public Text txtLoginType;

    /// <summary>
    /// All four icons are hidden first, so at most one is active afterwards. The account line stays
    /// empty unless a current passport exists.
    /// </summary>
    public void SetData(AppConnectionLogItem item)
    {
        mobileImg.gameObject.SetActive(false);
        pcImg.gameObject.SetActive(false);
        mobileImgOffline.gameObject.SetActive(false);
        pcImgOffline.gameObject.SetActive(false);

        dateTimeText.text = Base.TimeStamp.StampToDateTime(item.TimeStampLong.ToString()).ToString("yyyy-M-d HH:mm");
        accountText.text = "";
        if (PassportInfoMgr.Instance.GetCurrPassport() != null)
        {
            accountText.text = PassportInfoMgr.TransForShow(item.PassportName);
        }        
        // Address and location are joined with a full-width space.
        ipText.text = item.IpAddress + "　" + item.Location;
        serverText.text = item.ServerName;

        // Channel 0 shows the login-type panel and picks an icon by device code. Codes 0 and 2
        // give the PC icon and hide the device model; codes 1 and 3 give the mobile icon, the
        // device model and a label that depends on the code. Channel 1 hides the panel and the
        // device model and shows no icon. Other channel or device values leave the icons hidden
        // and the label unchanged.
        switch (item.Channel)
        {
            case 0:
                {
                    if (panelLoginType != null)
                    {
                        panelLoginType.gameObject.SetActive(true);
                    }
                    if (lineUnderLoginType != null)
                    {
                        lineUnderLoginType.gameObject.SetActive(true);
                    }
                    switch (item.Device)
                    {
                        //pc
                        case 0:
                        case 2:
                            {
                                if (item.Online)
                                {
                                    pcImg.gameObject.SetActive(true);
                                }
                                else
                                {
                                    pcImgOffline.gameObject.SetActive(true);
                                }
                                if (txtLoginType != null)
                                {
                                    txtLoginType.text = ND.GET_STR(10398);
                                }
                                HideDeviceModel();
                            }
                            break;
                        //mobile
                        case 1:
                        case 3:
                            {
                                if (item.Online)
                                {
                                    mobileImg.gameObject.SetActive(true);
                                }
                                else
                                {
                                    mobileImgOffline.gameObject.SetActive(true);
                                }
                                ShowDeviceModel(item);
                                if (1 == item.Device)
                                {
                                    if (txtLoginType != null)
                                    {
                                        txtLoginType.text = ND.GET_STR(10397);
                                    }
                                }
                                else
                                {
                                    if (txtLoginType != null)
                                    {
                                        txtLoginType.text = ND.GET_STR(10399);
                                    }
                                }
                            }
                            break;
                        default:
                            {
                            }
                            break;
                    }
                }
                break;
            case 1:
                {
                    if (panelLoginType != null)
                    {
                        panelLoginType.gameObject.SetActive(false);
                    }
                    if (lineUnderLoginType != null)
                    {
                        lineUnderLoginType.gameObject.SetActive(false);
                    }
                    HideDeviceModel();
                }
                break;
            default:
                {
                }
                break;
        }
    }

    /// <summary>
    /// Raises the lockdown callback only if a listener has been assigned.
    /// </summary>
    public void Lockdown()
    {
        if (onLockdownClicked != null)
        {
            onLockdownClicked();
        }
    }

    public void OnBtnReturn()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the friendly model name when the identifier table knows the device name, and otherwise
    /// the raw device name.
    /// </summary>
    private void ShowDeviceModel(AppConnectionLogItem item)
    {
        if (!deviceNode.activeSelf)
        {
            deviceNode.SetActive(true);
        }

        if (!deviceUnderline.activeSelf)
        {
            deviceUnderline.SetActive(true);
        }

        string modelName = AppleDeviceModelIdentifier.GetInstance().GetModelName(item.DeviceName);
        if (string.IsNullOrEmpty(modelName))
        {
            modelName = item.DeviceName;
        }
        this.deviceText.text = modelName;
    }

    private void HideDeviceModel()
    {
        if (deviceNode.activeSelf)
        {
            deviceNode.SetActive(false);
        }

        if (deviceUnderline.activeSelf)
        {
            deviceUnderline.SetActive(false);
        }
    }
}
