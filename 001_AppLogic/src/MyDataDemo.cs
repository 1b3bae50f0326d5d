/*
 * Lazily created singleton holding demo list items for the scroll view, with index-checked reads
 * and updates.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyDataDemo
{
    private static MyDataDemo _instance;
    public static MyDataDemo Instance
    {
        get
        {
            if (_instance == null)
                _instance = new MyDataDemo();
            return _instance;
        }
    }

    List<ItemDemo> itemList = new List<ItemDemo>();

    public void TestData()
    {
        // Each call appends 50 more items with ids 0 to 49, so repeated calls duplicate ids.
        for (int i = 0; i < 50; i++)
        {
            ItemDemo item = new ItemDemo();
            item.id = i;
            item.name = string.Format("我的id是{0}", i);

            itemList.Add(item);
        }
    }

    public void RemoveRange(int index, int count)
    {
        // Out-of-range arguments make List.RemoveRange throw.
        itemList.RemoveRange(index, count);
    }

    public bool UpDataByIndex(int nIndex)
    {
        if (nIndex >= 0 && nIndex < itemList.Count)
        {
            // Appends a line to the name in place; false means nothing changed.
            itemList[nIndex].name += "\n更新";
            return true;
        }

        return false;
    }

    public int GetCount()
    {
        return itemList.Count;
    }

    public ItemDemo GetDataByIndex(int nIndex)
    {
        if (nIndex >= 0 && nIndex < itemList.Count)
        {
            return itemList[nIndex];
        }

        // An out-of-range index returns null, which MyViewCell shows as "NULL".
        return null;
    }

}
