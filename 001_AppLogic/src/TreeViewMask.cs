/*
 * Keeps a header bar ("Mask") above the scrolling tree list showing the name of root maskIndex -
 * 1. While the left button is held, Update calls ReadListState, which scans the rows and returns a
 * code. At the boundary between two roots, the header is hidden and the last child row (lastItem)
 * is restyled to look like it (SetItem). RestoreItem or ResetItem later undoes that styling.
 * maskIndex, itemIndex, lastItem and toggleSave carry the state between these calls. Clicking the
 * header flips that root's expansion and refreshes the text after a short delay.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UIWidgets;

/// <summary>
/// 掩饰框需要增加的功能
/// 1.舒适状态下 掩饰框位于最后一个超出列表的元素
/// 2.更改元素内容 应用子节点的图片字体
/// 3.掩饰框在上部时 与 元素下部时 具有区分
/// 4.掩饰框显示最后元素带三角形
/// 5.箭头若覆盖在列表物件上时旋转
/// </summary>
public class TreeViewMask : MonoBehaviour
{
    [HideInInspector]
    public GameObject mask;
    private RectTransform treeList;
    private TreeView tree;
    private Transform lastItem;
    // One past the root the header shows; before any scroll that root is the first.
    private int maskIndex = 1;
    /// <summary>
    /// Root whose last child row SetItem restyled; ResetItem restores the row from it.
    /// </summary>
    private int itemIndex;
    /// <summary>
    /// True while a row carries the header styling, so each transition runs once rather than every
    /// frame the button is held.
    /// </summary>
    private bool isListItemSet;
    /// <summary>
    /// Renamed Toggle of the restyled row; RestoreItem reaches that row through its parent.
    /// </summary>
    private Transform toggleSave;
    private Text maskText;
    private float halfItem;

    [HideInInspector]
    public bool maskClickSet;


    // Use this for initialization
    void Start()
    {
        // Needs ScrollRect/Viewport/List with a DefaultItem row, ScrollRect/Viewport/Mask with a
        // Text child, and a TreeView on this object.
        treeList = transform.FindChild("ScrollRect/Viewport/List").GetComponent<RectTransform>();
        halfItem = treeList.FindChild("DefaultItem").GetComponent<RectTransform>().sizeDelta.y / 2;
        mask = transform.FindChild("ScrollRect/Viewport/Mask").gameObject;
        maskText = mask.transform.FindChild("Text").GetComponent<Text>();
        tree = GetComponent<TreeView>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            // A negative code means ReadListState has already hidden the header itself, so nothing
            // happens here.
            var state = ReadListState();
            if (state >= 0)
            {
                // The first root row is third or later among the counted rows, so the borrowed
                // styling is undone.
                if (state >= 3)
                {
                    if (isListItemSet)
                    {
                        ResetItem();
                        isListItemSet = false;
                    }
                }
                else if (state == 2)
                {
                    // Exactly one child row sits above the next root's row. That row takes over
                    // the header's look, and the header is hidden.
                    if (!isListItemSet)
                    {
                        mask.SetActive(false);
                        SetItem();
                        isListItemSet = true;
                    }
                }
                else if (state == 1)
                {
                    // The top counted row is itself a root, so the borrowed row is handed back and
                    // the header reappears.
                    if (isListItemSet)
                    {
                        RestoreItem();
                        isListItemSet = false;
                    }

                }
            }
        }
    }

    //读取列表中子元素的位置，判断该子元素是否物件以及掩饰框与超出列表的子元素高度值的大小比较
    public int ReadListState()
    {
        // Counts rows past the scroll offset and stops at the first root row, one with an active
        // Toggle. For example, child then root returns 2. Root then root returns -1, and root then
        // later root returns 1. With no further root, the total count is returned.
        int lastindex = 0;
        int state = 0;
        //获取列表中的节点
        foreach (RectTransform DefaultItem in treeList)
        {
            //若为显示状态  且 (掩饰框y轴高度值 - 物件y轴高度值 的绝对值) 超出 列表y轴高度值  
            if (DefaultItem.gameObject.activeSelf && Mathf.Abs(DefaultItem.anchoredPosition.y - halfItem) > treeList.anchoredPosition.y)
            {
                //超出的子元素的个数增加 1
                lastindex++;
                var Toggle = DefaultItem.transform.FindChild("Toggle");
                // Comparing a Unity object with == false tests whether it exists, so this is true
                // only when the row has an active Toggle.
                if ((!Toggle == false) && Toggle.gameObject.activeSelf)
                {
                    //读取该子节点的名称 并设置掩饰框中的信息
                    ReadIndex(DefaultItem);
                    //判断此时为第几个物件加目标物件
                    if (lastindex == 1)
                    {
                        state = 1;
                    }
                    else if (state == 1)
                    {
                        if (lastindex == 2)
                        {
                            state = 2;
                            lastindex = -1;
                            mask.SetActive(false);
                            break;
                        }
                        else
                        {
                            lastindex = 1;
                            break;
                        }
                    }
                    if (state == 0)
                    {
                        break;
                    }
                }
                // Skipped on a break, so lastItem ends as the row just above the one that stopped
                // the scan.
                lastItem = DefaultItem;
            }
        }
        if (maskClickSet)
        {
            SetMaskInfo(maskIndex - 1);
            maskClickSet = false;
        }
        return lastindex;
    }

    /// <summary>
    /// 遍历 获取掩饰框中应该显示物件信息的节点 的 标签索引
    /// </summary>
    private void ReadIndex(Transform DefaultItem)
    {
        // Matches against root names only. With no match, maskIndex keeps its old value; with
        // duplicate names, the first root wins.
        for (int i = 0; i < tree.Nodes.Count; i++)
        {
            //比对物件名称 与 子元素 中的 正文名称
            if (DefaultItem.FindChild("Text").GetComponent<Text>().text.Equals(tree.Nodes[i].Item.Name))
            {
                //该物件名称的标签为maskIndex
                maskIndex = i;
                break;
            }
        }
    }

    /// <summary>
    /// 设置应该显示的内容在列表外面
    /// </summary>
    private void SetItem()
    {
        // Kept for ResetItem: by the time RestoreItem runs, maskIndex points one root further on.
        itemIndex = maskIndex - 1;
        //遍历物件中的子元素
        foreach (Transform DefaultItem in lastItem)
        {
            //如果是三角物件 则当前掩饰框 不显示三角
            if (DefaultItem.name.Equals("Toggle"))
            {
                // The rename hides this row from ReadListState's FindChild("Toggle") so it no
                // longer counts as a root, and lets ResetItem find it.
                toggleSave = DefaultItem;
                DefaultItem.name = "newToggle";
                DefaultItem.gameObject.SetActive(true);
                DefaultItem.GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 270);
            }
            //如果是间隔元素 显示物件无间隔
            else if (DefaultItem.name.Equals("Filler"))
            {
                DefaultItem.GetComponent<LayoutElement>().preferredWidth = 0f;
            }
            //如果是图片则显示符合当前需要的图片
            else if (DefaultItem.name.Equals("Icon"))
            {
                // maskIndex names the root ReadIndex found below this row, so maskIndex - 1 is the
                // root just before it.
                DefaultItem.GetComponent<Image>().sprite = tree.Nodes[maskIndex-1].Item.Icon;
            }
            //如果是正文则掩饰板显示应该显示的内容
            else if (DefaultItem.name.Equals("Text"))
            {
                DefaultItem.GetComponent<Text>().text = tree.Nodes[maskIndex-1].Item.Name;
            }
        }

    }

    /// <summary>
    /// 图标箭头重置为原来状态
    /// </summary>
    private void RestoreItem()
    {
        // The row styled in SetItem gets back its toggle, filler width, icon and text here.
        lastItem = toggleSave.parent;
        ResetItem();
        toggleSave.name = "Toggle";
        //设置在掩饰框里的信息
        SetMaskInfo(maskIndex-1);
        mask.SetActive(true);
    }

    /// <summary>
    /// 恢复最后一个物件原有样式
    /// </summary>
    private void ResetItem()
    {
        //获取子节点个数
        var treeListCount = tree.Nodes[itemIndex].Nodes.Count;
        //获取最后一个子节点
        var treeLastItem = tree.Nodes[itemIndex].Nodes[treeListCount-1].Item;
        //遍历物件的子元素
        foreach (Transform DefaultItem in lastItem)
        {
            // Undoes each SetItem change using root itemIndex's last child, so that root needs at
            // least one child.
            if (DefaultItem.name.Equals("Filler"))
            {
                DefaultItem.GetComponent<LayoutElement>().preferredWidth = 30;
            }
            //如果是图片则显示 最后一个子节点的图片
            else if (DefaultItem.name.Equals("Icon"))
            {
                DefaultItem.GetComponent<Image>().sprite = treeLastItem.Icon;
            }
            //如果是正文则掩饰板显示 最后一个子节点的信息
            else if (DefaultItem.name.Equals("Text"))
            {
                DefaultItem.GetComponent<Text>().text = treeLastItem.Name;
            }
            else if (DefaultItem.name.Equals("newToggle"))
            {
                DefaultItem.name = "Toggle";
                DefaultItem.GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
                DefaultItem.gameObject.SetActive(false);
            }
        }
        //重设掩饰框信息
        SetMaskInfo(maskIndex-1);
        mask.SetActive(true);
    }

    //传入索引 确定掩饰框显示
    public void SetMaskInfo(int listIndex)
    {
        // listIndex must be a valid root index. Callers pass maskIndex - 1.
        maskText.text = tree.Nodes[listIndex].Item.Name;
    }

    /// <summary>
    /// Invoke calls ReadListState by name, so the string must match the method. The flag set just
    /// after is consumed by that delayed call, which rewrites the header text.
    /// </summary>
    public void OnMaskClick()
    {
        //设置索引子节点的三角旋转
        tree.Nodes[maskIndex - 1].IsExpanded = !tree.Nodes[maskIndex - 1].IsExpanded;
        //延迟读取列表信息 避免子节点还旋转三角
        Invoke("ReadListState", 0.05f);
        //令掩饰框显示 三角旋转状态 延迟0.05s读取 状态为 判断掩饰框的显示方式
        maskClickSet = true;
    }

    /// <summary>
    /// 为了显示背景色增加高亮显示
    /// </summary>
    public void OnPonitEnter()
    {
        mask.GetComponent<Image>().color = this.tree.HighlightedBackgroundColor;
    }

    /// <summary>
    /// 为了显示背景色减少高亮显示
    /// </summary>
    public void OnPonitExit()
    {
        mask.GetComponent<Image>().color = this.tree.DefaultColor;
    }
}
