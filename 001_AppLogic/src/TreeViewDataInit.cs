/*
 * Fills TreeListinfo in Awake with ten depth-0 roots, each followed directly by its depth-1
 * children with random type and icons. This is the parent-then-children order that
 * ButtonManager.Data2Tree expects.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UIWidgets;

/// <summary>
/// 树数据结构
/// </summary>
public class TreeViewDataInit : MonoBehaviour {
    public List<TreeItemInfo> TreeListinfo = new List<TreeItemInfo>();
    public Sprite[] sprArray;
    void Awake()
    {
        //初始化列表
        setListRandom();
    }

    //初始化列表（滚动列表以列表显示）
    public void setListRandom()
    {
        //随机生成列表数据
        for (int i = 0; i < 10; i++)
        {
            //初始化各个元素
            var tem = new TreeItemInfo("Node " + (i + 1), 0, true);
            tem.itemtype = ItemType.typeName;
            tem.isUnderLine = false;
            TreeListinfo.Add(tem);
            // Integer Random.Range excludes the maximum, so each root gets 3 to 6 children.
            int ran = UnityEngine.Random.Range(3, 7);
            for (int k = 0; k < ran; k++)
            {
                var temz = new TreeItemInfo((i + 1) + "-" + (k + 1), 1, false);
                temz.itemtype = (ItemType)UnityEngine.Random.Range(0, 3);
                // Indices run 0 to 4, so sprArray needs at least five sprites.
                temz.Icon = sprArray[UnityEngine.Random.Range(0, 5)];
                temz.secIcon = sprArray[UnityEngine.Random.Range(0, 5)];
                temz.isToggle = Convert.ToBoolean(UnityEngine.Random.Range(0, 1));
                temz.DefaultItemHeight = 72;
                temz.isUnderLine = true;
                TreeListinfo.Add(temz);
            }
        }
    }
}
