/*
 * Turns the flat, depth-ordered TreeItemInfo list from TreeViewDataInit into nested TreeView
 * nodes. OnInitClick runs Data2Tree, which walks the list once with the last added node as the
 * current parent. It then assigns the roots to treeView.Nodes and fills TreeViewMask's header with
 * the first root's name.
 */
using System.Collections.Generic;
using UnityEngine;
using UIWidgets;

public class ButtonManager : MonoBehaviour {
    public ObservableList<TreeNode<TreeViewItem>> treeViewNodes = new ObservableList<TreeNode<TreeViewItem>>(true);
    private List<TreeItemInfo> listInfo;
    public TreeViewDataInit dataInit;
    public TreeViewMask treeMask;

    public TreeView treeView;

    // Use this for initialization
    void Awake () {
       

	}
	
    void Start () {
        // TreeViewDataInit fills this list in its Awake, and Unity runs that before any Start, so
        // the list is already populated here.
        this.listInfo = dataInit.TreeListinfo;
	}
	
    // Update is called once per frame
    void Update () {
	}

    public void OnInitClick()
    {
        //用数据创建树
        Data2Tree();
        //掩饰框信息初始化
        treeMask.SetMaskInfo(0);
        // mask is only assigned in TreeViewMask.Start, so this click must come after that Start
        // has run.
        treeMask.mask.SetActive(true);
    }

    /// <summary>
    /// 用数据创建树
    /// </summary>
    public void Data2Tree()
    {
        /// <summary>
        /// 父节点变量
        /// </summary>
        TreeNode<TreeViewItem> parent = null;
        //遍历列表
        for (int i = 0; i < this.listInfo.Count; i++)
        {
            // The first item must be depth 0, because every other branch reads listInfo[i-1].
            TreeItemInfo item = listInfo[i];
            //设置节点默认开启
            item.IsVisible = true;
            //如果列表中为第一层
            if (item.Depth == 0)
            {
                parent = Item2Tree(item);
                //添加进树中
                this.treeViewNodes.Add(parent);
            }
            //如果列表深度比前节点多1，且为其直接子节点
            else if(item.Depth == listInfo[i-1].Depth+1)
            {
                TreeNode<TreeViewItem> node = Item2Tree(item);
                //添加到父节点的树中
                parent.Nodes.Add(node);
                //更改父节点
                parent = node;
            }
            //如果列表深度比前节点小或相同，且不在同一子树下
            else if (item.Depth <= listInfo[i-1].Depth)
            {
                // Steps up from the previous node. For example, previous depth 2 and item depth 1
                // give 2 steps, which reach the depth-0 root that becomes the parent.
                int depths = listInfo[i - 1].Depth - item.Depth + 1;
                //求取目标父节点
                for (int j = 0; j < depths; j++)
                {
                    parent = parent.Parent;
                }
                TreeNode<TreeViewItem> node = Item2Tree(item);
                //添加到父节点的树中
                parent.Nodes.Add(node);
                //更改父节点
                parent = node;
            }
            else
            {
                // Depth jumped by more than one, so the item is skipped and parent is left as it
                // was.
                Debug.Log("列表depth错误");
            }
        }
        //设置树
        this.treeView.Nodes = this.treeViewNodes;
    }

    /// <summary>
    /// isVisible is always true here, and expansion follows the item's IsExpanded.
    /// </summary>
    private TreeNode<TreeViewItem> Item2Tree(TreeItemInfo item)
    {
        //保存节点
        TreeNode<TreeViewItem> node = new TreeNode<TreeViewItem>(
            item: new TreeViewItem(item.Name, item.Icon),        //树视图元素
            nodes: new ObservableList<TreeNode<TreeViewItem>>(true),            //节点
            isExpanded: item.IsExpanded,               //是否开启
            isVisible: true);       //是否可见
        return node;
    }
}
