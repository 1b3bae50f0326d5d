/*
 * Fills the emotion picker when the panel first starts. It probes emotion indices 0 to 99 and
 * creates one item under viewRectTransform for each index that has a non-empty sprite animation.
 * Each item is given its frames, a name made of # and the two-digit index, and a reference back to
 * this panel. If the item prefab cannot be instantiated, filling stops at that index.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 表情对话框 GUIEmotion
/// </summary>
public class GUIEmotion : MonoBehaviour
{
    /// <summary>
    /// Callback for the emotion text; it is assigned from outside, as no code here sets it.
    /// </summary>
    public System.Action<string> delegateAction;
    public RectTransform viewRectTransform;

    void Awake()
    {
    }

    void Start()
    {
        for (int i = 0; i < 100; i++)
        {
            // Indices with no animation are skipped, so the items on screen need not be numbered
            // without gaps.
            List<Sprite> spriteAni = EmotionResource.GetInstance().GetEmotionAni(i);
            if (spriteAni != null && spriteAni.Count > 0)
            {
                GameObject emotionItemObj = Object.Instantiate(ResManager.LoadAsset<GameObject>("Prefab/GUI/Chat/ChatEmotionItem.prefab"));
                if (emotionItemObj == null)
                    return;

                emotionItemObj.gameObject.SetActive(true);
                emotionItemObj.GetComponent<RectTransform>().SetParent(viewRectTransform);
                emotionItemObj.transform.localScale = Vector3.one;
                emotionItemObj.GetComponentInChildren<ImageAni>().spriteList = spriteAni;


                ChatEmotionItem emotionItem = emotionItemObj.GetComponent<ChatEmotionItem>();
                if(emotionItem != null)
                {
                    // The format pads to two digits: index 7 gives "#07" and index 42 gives "#42".
                    emotionItem.emotionName = string.Format("#{0:00}", i);
                    emotionItem.guiEmotion = this;
                }
            }
        }
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }
}
