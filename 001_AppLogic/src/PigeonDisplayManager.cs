/*
 * Keeps the single sign entry attached to an outgoing pigeon message, maps a small set of color
 * type codes to 24-bit RGB values in both directions, and holds two usage counters.
 * AddPigeonSignInfo replaces whatever entry was stored, so GetPigeonSignInfo sees at most one, and
 * Clear empties it. Either color method fills the color map on its first lookup. The free-times
 * getter reads the hero's level and VIP level from GameManager to decide whether the stored count
 * applies.
 */
using System;
using System.Collections.Generic;

public class SIGN_INFO
{
    public PIGEON_MSG_INFO_TYPE nType;
    public int dwData;
    public int dwColor;
    public bool bUnderLine = false;
    public string strSign;
}

public class PigeonSend
{
    const int PIGEON_COLOR_WHITE  = 0;
    const int PIGEON_COLOR_GREEN  = 1;
    const int PIGEON_COLOR_BLUE   = 2;
    const int PIGEON_COLOR_RED    = 3;
    const int PIGEON_COLOR_ORANGE = 4;
    const int PIGEON_COLOR_YELLOW = 5;
    const int PIGEON_COLOR_GOLD   = 6;

    private List<SIGN_INFO> m_vecSignInfo = new List<SIGN_INFO>();
    private Dictionary<int, int> m_mapLinkColor = new Dictionary<int, int>();

    public bool m_bInit = true;

    private int m_nPigeonUsedTimesByToken = 0;
    private int m_nVipFreePigeonTimes     = 0;

    public void Clear()
    {
        m_vecSignInfo.Clear();
    }

    /// <summary>
    /// Returns the entry only when exactly one is stored; before any add, or after Clear, the
    /// result is null.
    /// </summary>
    public SIGN_INFO GetPigeonSignInfo()
    {
        if (1 == m_vecSignInfo.Count)
        {
            return m_vecSignInfo[0];
        }

        return null;
    }

    /// <summary>
    /// Clearing first keeps the list at one entry, so a second call overwrites the first; the
    /// result is always true.
    /// </summary>
    public bool AddPigeonSignInfo(PIGEON_MSG_INFO_TYPE nType, int dwData, string pszBuff, int dwColor, bool bUnderLine = false)
    {
        m_vecSignInfo.Clear();

        SIGN_INFO sign = new SIGN_INFO();
        sign.nType      = nType;
        sign.dwData     = dwData;
        sign.strSign    = pszBuff;
        sign.dwColor    = dwColor;
        sign.bUnderLine = bUnderLine;

        m_vecSignInfo.Add(sign);

        return true;
    }

    private void InitPigeonLinkColor()
    {
        m_mapLinkColor[PIGEON_COLOR_WHITE ] = 0xFFFFFF;
        m_mapLinkColor[PIGEON_COLOR_GREEN ] = 0x00FF00;
        m_mapLinkColor[PIGEON_COLOR_BLUE  ] = 0x0080FF;
        m_mapLinkColor[PIGEON_COLOR_RED   ] = 0xFF0000;
        m_mapLinkColor[PIGEON_COLOR_ORANGE] = 0xFF8040;
        m_mapLinkColor[PIGEON_COLOR_YELLOW] = 0xFFFF00;
        m_mapLinkColor[PIGEON_COLOR_GOLD  ] = 0xFFC71A;
    }

    /// <summary>
    /// An unknown type falls back to white, e.g. type 9 returns 0xFFFFFF, the same as type 0.
    /// </summary>
    public int GetPigeonLinkColor(int nColorType)
    {
        if (0 >= m_mapLinkColor.Count)
        {
            InitPigeonLinkColor();
        }

        int dwColor;
        bool bSuc = m_mapLinkColor.TryGetValue(nColorType, out dwColor);
        if (bSuc)
        {
            return dwColor;
        }

        return 0xFFFFFF;
    }

    /// <summary>
    /// Reverse lookup by linear scan, e.g. 0x0080FF returns 2, while a value not in the map returns
    /// -1.
    /// </summary>
    public int GetPigeonLinkColorType(int dwColor)
    {
        if (0 >= m_mapLinkColor.Count)
        {
            InitPigeonLinkColor();
        }

        foreach (var kvp in m_mapLinkColor)
        {
            if (dwColor == kvp.Value)
            {
                return kvp.Key;
            }
        }

        return -1;
    }

    public void SetPigeonTimesByToken(int nTimes)
    {
        m_nPigeonUsedTimesByToken = nTimes;
    }

    public int GetPigeonTimesByToken()
    {
        return m_nPigeonUsedTimesByToken;
    }

    public void SetVipFreePigeonTimes(int nTimes)
    {
        m_nVipFreePigeonTimes = nTimes;
    }

    /// <summary>
    /// Returns the stored count only when the hero's level is at least 70 and the VIP level is at
    /// least 1; otherwise it returns 0, whatever was set.
    /// </summary>
    public int GetVipFreePigeonTimes()
    {
        const int CheckLv = 70;

        GameManager gameMgr = GameManager.Instance;
        uint dwVipLv = gameMgr.heroDataPool.HeroUserInfo.dwVipLevel;
        if ((byte)CheckLv <= gameMgr.heroDataPool.HeroUserInfo.ucLevel && dwVipLv >= 1)
        {
            return m_nVipFreePigeonTimes;
        }

        return 0;
    }
}
