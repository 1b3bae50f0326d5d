/*
 * Base for the collapsible social lists. Each entry is a SocialFriendButton instantiated from one
 * lazily loaded prefab and parented under this object, and it is stored in dic under a numeric id
 * chosen by the subclass. Sibling order under the parent is the display order, so MoveToTop and
 * MoveToBottom are how subclasses put online entries first and push offline ones to the end.
 */
using Network;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SocialListGroupCtrlerBase : MonoBehaviour
{
    public VerticalLayoutGroup layoutGroup;
    public LayoutElement layout;

    protected int btnCount = 0;
    public float offset = 50f;

    private SocialFriendButton _prefab;
    public SocialFriendButton Prefab
    {
        get
        {
            // Loaded on first use and cached for every later AddObj.
            if (_prefab == null)
            {
                _prefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/SocialView/SocialFriendButton.prefab").GetComponent<SocialFriendButton>();
            }
            return _prefab;
        }
    }

    protected Dictionary<uint, SocialFriendButton> dic = new Dictionary<uint, SocialFriendButton>();

    protected bool isAvatarLoaded = false;

	void Start () {
	
	}
	
	void Update () {
	
	}

    public virtual void ClearOldData()
    {
        // Destroys each button's GameObject before emptying the map. Overrides clear their own
        // data lists after calling this.
        foreach (KeyValuePair<uint, SocialFriendButton> pair in dic)
        {
            Destroy(pair.Value.gameObject);
        }
        dic.Clear();
    }

    public virtual void Show(bool flag)
    {
        gameObject.SetActive(flag);
    }

    protected virtual GameObject AddObj(string sname)
    {
        GameObject obj = null;
            obj = Instantiate(Prefab.gameObject, Vector3.zero, Quaternion.Euler(Vector3.zero)) as GameObject;
            obj.transform.SetParent(this.gameObject.transform);
            // The new object is appended as the last child, and its scale is set back to one after
            // reparenting.
            obj.transform.localScale = Vector3.one;
        return obj;
    }

    protected void MoveToTop(GameObject obj)
    {
        obj.transform.SetSiblingIndex(0);
    }

    protected void MoveToBottom(GameObject obj)
    {
        int childCount = obj.transform.parent.childCount;
        // An index equal to childCount is past the end, which Unity clamps, so the object becomes
        // the last child.
        obj.transform.SetSiblingIndex(childCount);
    }

    public void SetLookFace(string pName, uint dwValue)
    {


        // Matches by display name and updates only the first button with that name.
        foreach (KeyValuePair<uint, SocialFriendButton> pair in dic)
        {
            if (pair.Value.SocialData.szName.Equals(pName))
            {
                pair.Value.SetLookface(dwValue);
                return;
            }
        }

    }
}
