/*
 * Represents one row in the connection log. It stores the record's fields for the detail dialog,
 * shows the server, a shortened location and the local time, and reports clicks through onClick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AppConnectionLogItem : MonoBehaviour
{
    public delegate void OnClickDelegate(AppConnectionLogItem item);

    public string ServerName { get; set; }

    public string IpAddress { get; set; }

    public string Location { get; set; }

    public long TimeStampLong { get; set; }

    public int Device { get; private set; }

    public bool Online { get; private set; }
    
    public string PassportName { get; private set; }

    public string DeviceName { get; private set; }

    public int Channel { get; private set; }

    public Text serverName;
    public Text locationText;
    public RectTransform locationTextRectTransform;
    public Text timeText;
    public Image pcOffline;
    public Image pcOnline;
    public Image mobileOffline;
    public Image mobileOnline;

    public OnClickDelegate onClick;
    private const float unitsize = 24.0f;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Channel 0 uses the given server name and channel 1 uses a localized fixed name; any other
    /// channel leaves ServerName as it was. The timestamp must be numeric, since Convert.ToInt64
    /// throws otherwise. Only one icon is switched on and none are switched off, so each row
    /// expects a fresh instance.
    /// </summary>
    public void SetData(string name, string ip, string timeStamp, int device, string location, bool flag, string passport, string deviceModel, int channel)
    {
        if (0 == channel)
        {
            ServerName = name;
        }
        else if (1 == channel)
        {
            ServerName = ND.GET_STR(20046);
        }

        IpAddress = ip;
        Location = location;
        TimeStampLong = Convert.ToInt64(timeStamp);
        Device = device;
        Online = flag;
        PassportName = passport;
        Channel = channel;
        DeviceName = deviceModel;

        serverName.text = ServerName;
        // Location is cut at the first "[" unless it starts with one, and the cut value is also
        // what the detail dialog shows.
        int index = Location.IndexOf("[");
        if (index > 0)
        {
            Location = Location.Remove(index);
        }
        SetLocationText(Location);
        
        string localTimeStampStr = Base.TimeStamp.StampToDateTime(timeStamp).ToString("HH:mm");
        timeText.text = localTimeStampStr;
       

        switch (device)
        {
            //pc
            case 0:
            case 2:
            {
                if (flag)
                {
                    pcOnline.gameObject.SetActive(true);
                }
                else
                {
                    pcOffline.gameObject.SetActive(true);
                }
                break;
            }
                    
            //mobile
            case 1:
            case 3:
                {
                    if (flag)
                    {
                        mobileOnline.gameObject.SetActive(true);
                    }
                    else
                    {
                        mobileOffline.gameObject.SetActive(true);
                    }
                    break;
                }
            default:
                break;
        }
    }

    public void OnClick()
    {
        if (onClick != null)
        {
            onClick(this);
        }
    }

    /// <summary>
    /// Estimates 24 units per character. For example, a 200-unit-wide field keeps floor(200/24) = 8
    /// characters of any longer text.
    /// </summary>
    private void SetLocationText(string value)
    {
        if (locationTextRectTransform == null)
        {
            return;
        }

        if (value.Length * unitsize > locationTextRectTransform.rect.width)
        {
            int index = Mathf.FloorToInt(locationTextRectTransform.rect.width / unitsize);
            string remove2 = value.Remove(index);
            this.locationText.text = remove2;
        }
        else
        {
            this.locationText.text = value;
        }
    }
}
