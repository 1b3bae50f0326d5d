/*
 * Shows one equipment slot: the equipped item's icon and upgrade level, or an empty background
 * labelled with the slot's name. Clicking a filled slot opens the item's tip; an empty slot
 * ignores clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WndEquipGrid : MonoBehaviour,IPointerClickHandler
{
    public ImageLoading ImgEquip;
    public Text TxtName;
    public Text TxtLev;
    private Item m_Item;
    public Image ItemNoneBg;
    public Image ItemBg;

    /// <summary>
    /// m_Item is set by Flush, so a slot that was never flushed, or was flushed with null, opens
    /// nothing.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (m_Item != null)
        { 
           ND.OpenTip(m_Item, null);
        }
    }

    /// <summary>
    /// Hides all images and blanks both texts, so Flush starts from an empty slot before showing
    /// anything.
    /// </summary>
    private void Clearn()
    {
        ImgEquip.gameObject.SetActive(false);
        ItemNoneBg.gameObject.SetActive(false);
        ItemBg.gameObject.SetActive(false);
        TxtName.text = "";
        TxtLev.text = "";
    }
    /// <summary>
    /// nPosition is used only when pItem is null, to name the empty slot.
    /// </summary>
    public void Flush(Item pItem, uint nPosition)
    {
        m_Item = pItem;
        Clearn();
        if (pItem != null)
        {
            ImgEquip.gameObject.SetActive(true);
            ItemBg.gameObject.SetActive(true);
            ImgEquip.SetItemImage(pItem.m_idItemType);
            // A zero addition shows no level; otherwise the count, such as 3, is put into the
            // level format string.
            if(pItem.GetAddition() == 0)
            {
                TxtLev.text = "";
            }
            else
            {
                TxtLev.text = string.Format(ND.GET_STR((uint)STRING_ENTRY._BackPackage_Lev), pItem.GetAddition());
            }
        }
        else
        {
            ItemNoneBg.gameObject.SetActive(true);
            string sName = "";
            // A position that matches none of the ItemConst values leaves the name empty.
            switch (nPosition)
            {
                case ItemConst.EQUIP_WEAPON:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_WEAPON);
                    break;
                case ItemConst.EQUIP_BODY:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_BODY);
                    break;
                case ItemConst.EQUIP_FEET:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_FEET);
                    break;
                case ItemConst.EQUIP_HAND:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_HAND);
                    break;
                case ItemConst.EQUIP_HEAD:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_HEAD);
                    break;
                case ItemConst.EQUIP_LCROSS:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_LCROSS);
                    break;
                case ItemConst.EQUIP_WACROSS:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_WACROSS);
                    break;
                case ItemConst.EQUIP_RCROSS:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_RCROSS);
                    break;
                case ItemConst.EQUIP_LRING:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_LRING);
                    break;
                case ItemConst.EQUIP_RRING:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_RRING);
                    break;
                case ItemConst.EQUIP_LNECKLET:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_LNECKLET);
                    break;
                case ItemConst.EQUIP_RNECKLET:
                    sName = ND.GET_STR((uint)STRING_ENTRY._BackPackage_EQUIP_RNECKLET);
                    break;
            }
            TxtName.text = sName;
        }
    }

}
