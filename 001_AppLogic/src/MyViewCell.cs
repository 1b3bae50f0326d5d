/*
 * List cell that shows an item's name from MyDataDemo and switches between normal and highlighted
 * objects to show selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyViewCell : ViewCell{

    public GameObject normal;
    public GameObject hight;
    public Text mTxtName;

    private bool mSelect = false;

    public void Awake()
    {
        hight.gameObject.SetActive(false);
        normal.gameObject.SetActive(true);
    }

    public override void FlushCellIndex(int idx)
    {
        // The base step runs before Flush reads mIndex.
        base.FlushCellIndex(idx);

        Flush();
    }

    public void SetSelect(bool bSelect)
    {
        mSelect = bSelect;
        FlushSelect();
    }

    public void FlushSelect()
    {
        // Exactly one of the two objects is active at a time.
        hight.gameObject.SetActive(mSelect);
        normal.gameObject.SetActive(!mSelect);
    }

    public override void Flush(int nFlush = 0)
    {
        string strName = "Cell " + mIndex.ToString();
        // Naming the object after its index makes recycled cells easy to identify in the
        // hierarchy.
        this.gameObject.name = strName;

        ItemDemo item = MyDataDemo.Instance.GetDataByIndex(mIndex);

        if (item != null)
        {
            mTxtName.text = item.name;
        }
        else
        {
            mTxtName.text = "NULL";
        }
    }
}
