using UnityEngine;

/// <summary>
/// One emotion of the picker; a click hands its code ("#07") to the picker's callback and
/// closes the picker.
/// </summary>
public class ChatEmotionItem : MonoBehaviour
{
    public string emotionName;

    /// <summary>
    /// Set by the picker; a property, so that no prefab wires it.
    /// </summary>
    public GUIEmotion guiEmotion { get; set; }

    public void OnClick()
    {
        if (guiEmotion.delegateAction != null)
        {
            guiEmotion.delegateAction(emotionName);
        }
        guiEmotion.OnClose();
    }
}
