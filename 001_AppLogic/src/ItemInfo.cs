/*
 * Fills the detail panel for one item: a name line, an optional bind suffix and trade note, an
 * amount line where one applies, then the description, all in one text block. A null item clears
 * the text and shows the empty placeholder image instead of the item image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemInfo : MonoBehaviour
{

    public Image m_ImgNoneItem;
    public Image m_ImgItemBg;
    public ImageLoading m_ImgItem;
    public MyText m_TxtInfo;

    public void Flush(Item pItem)
    {
        if (pItem == null)
        {
            m_TxtInfo.text = "";
            m_ImgItem.gameObject.SetActive(false);
            m_ImgItemBg.gameObject.SetActive(false);
            m_ImgNoneItem.gameObject.SetActive(true);
            return;
        }
        string sItemName = "";

        // Equipment and mounts use the quality name and colour only once identified; unidentified
        // ones, and all other items, show only the raw name.
        if (pItem.IsEquipment() || pItem.IsNewMount())
        {
            if (!pItem.TestStatus(eItemStatus._ITEM_STATUS_NOT_IDENT))
            {
                // The third argument is true when the item has an addition value, so the quality
                // name can reflect the upgrade.
                sItemName = string.Format(pItem.GetQualityNameColor(), pItem.GetQualityName(false, false, pItem.GetAddition() != 0));
            }
            else
            {
                sItemName = string.Format("{0}", pItem.m_ItemInfo.szName);
            }
        }
        else
        {
            sItemName = string.Format("{0}", pItem.m_ItemInfo.szName);
        }
        // Any of the four monopoly own-types adds the same bind suffix; they are split over two
        // conditions, but both add the same text.
        if (pItem.TestOwnMonopolyType((int)eItemMonopolyStatus._ITEM_MONOPOLY_OWN_TYPE_PERMANENT_LOCK) || pItem.TestOwnMonopolyType((int)eItemMonopolyStatus._ITEM_MONOPOLY_OWN_TYPE_AUTO_UNLOCK_IN_A_WEEK))
        {
            sItemName = sItemName + ND.GET_STR((uint)STRING_ENTRY._BackPackage_Bind);
        }
        else if (pItem.TestOwnMonopolyType((int)eItemMonopolyStatus._ITEM_MONOPOLY_OWN_TYPE_UNLOCK_AFTER_USE_IN_A_WEEK) || pItem.TestOwnMonopolyType((int)eItemMonopolyStatus._ITEM_MONOPOLY_OWN_TYPE_PERMANENT_LOCK_USED))
        {
            sItemName = sItemName + ND.GET_STR((uint)STRING_ENTRY._BackPackage_Bind);
        }
        sItemName = string.Format(ND.GET_STR((uint)STRING_ENTRY._BackPackpage_ItemName), sItemName);
        sItemName += "\n";


        if (pItem.IsMonopolyItem() || pItem.TestMonoplyItem((uint)eItemMonopolyStatus._ITEM_MONOPOLY_TYPE_QUEST_ITEM))
        {
            sItemName += ND.GET_STR((uint)STRING_ENTRY._BackPack_NoMake);
            sItemName += "\n";
        }
        if (pItem.IsNumberAble())
        {
            if (pItem.IsXoMonsterCoupons())
            {
                // These coupons show half their stored amount, so a stored 5 is shown as 2.5.
                float amount = (float)pItem.Amount / 2;
                sItemName += string.Format(ND.GET_STR((uint)STRING_ENTRY._BackPackage_ItemAmount), amount, pItem.AmountLimit);
                sItemName += "\n";
            }
            else
            {
                // Other items show an amount only when they can stack, that is, when the limit is
                // above 1.
                if (pItem.AmountLimit > 1)
                {
                    sItemName += string.Format(ND.GET_STR((uint)STRING_ENTRY._BackPackage_ItemAmount), pItem.Amount, pItem.AmountLimit);
                    sItemName += "\n";
                }
            }
        }

        sItemName += "\n";
        sItemName += ND.GET_STR((uint)STRING_ENTRY._BackPackage_ItemDesc);
        sItemName += "\n";
        sItemName += string.Format(ND.GET_STR((uint)STRING_ENTRY._BackPackage_ItemInfo), pItem.GetItemInfo());

        m_ImgItem.gameObject.SetActive(true);
        m_ImgItemBg.gameObject.SetActive(true);
        m_ImgNoneItem.gameObject.SetActive(false);

        m_ImgItem.SetItemImage(pItem.m_idItemType);
        m_TxtInfo.text = sItemName;
    }
}
