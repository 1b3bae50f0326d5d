/*
 * Creates instances of the Prefabs panels under this transform and tracks them in PrefabsObject.
 * With EditorPrefabs set, LoadPrefab leaves editor-placed instances alone and returns null.
 * Otherwise it destroys every tracked instance and instantiates the whole set again.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIPrefabLoad : MonoBehaviour {

    //psd导入unity的面板
    public GameObject[] Prefabs; //unity工程加载的所有面板
    public List<Object> PrefabsObject; //GameObject的对象集合

    public bool EditorPrefabs;
	
    public bool TrunEditorPrefabs = true;

    public List<Object> LoadPrefab()
    {

        if (EditorPrefabs)
        {
            return null;
        }

        DelAllPrefabObject();
        return  AddAllPrefabObject();
    }

    //删除unity的游戏对象
    public void DelPrefabObject(int index)
    {
        // Indices at or beyond Count are ignored, and the entry is removed even when its object is
        // already gone.
        if (index < PrefabsObject.Count)
        {
            if (PrefabsObject[index] != null)
            {
                DestroyImmediate(PrefabsObject[index]);
            }
            PrefabsObject.RemoveAt(index);
        }
    }

    //产生unity的游戏对象
    /// <summary>
    /// PrefabsObject["准备释放面板"]
    /// </summary>
    /// <param name="ob">unity工程加载的所有面板</param>
    /// <param name="index">工程加载面板集合里的第几个面板</param>
    public Object AddPrefabObject(Object ob, int index)
    {
        Object temp = Instantiate(ob);

        // When this flag is off, instances are not tracked, so DelAllPrefabObject will not destroy
        // them later.
        if (TrunEditorPrefabs)
        {
            PrefabsObject.Insert(index, temp);
        }

        GameObject go = temp as GameObject;
        if (go != null)
        {
            // Each panel is placed at the parent's origin with unit scale and zero sizeDelta. This
            // line expects the panel to have a RectTransform.
            RectTransform trans = go.GetComponent<RectTransform>();
            trans.SetParent(this.transform);
            trans.localPosition = Vector3.zero;
            trans.localScale = Vector3.one;
            trans.sizeDelta = Vector2.zero;
        }
        // A prefab that is not a GameObject returns null here, although its instance still exists
        // and may be tracked.
        return go;
    }

    //编译器下调用释放所有面板
    public void DelAllPrefabObject()
    {
        // Walking backwards keeps the remaining indices valid while entries are removed.
        for (int i = PrefabsObject.Count - 1; i >= 0; i--)
            DelPrefabObject(i);
        PrefabsObject.Clear();
    }

    //编译器下调用加载所有面板
    public List<Object> AddAllPrefabObject()
    {
        List<Object> objectList = new List<Object>();
        // When called from LoadPrefab the list is empty, so inserting at i appends the panels in
        // prefab order.
        for (int i = 0; i < Prefabs.Length; i++)
            objectList.Add(AddPrefabObject(Prefabs[i], i));
        return objectList;
    }
}
