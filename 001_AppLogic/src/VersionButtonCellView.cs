/*
 * A version cell showing a name and comment; a click passes the bound record to the clicked
 * callback if one is set.
 */
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;

public class VersionButtonCellView : EnhancedScrollerCellView
{
    public delegate void VersionButtonDelegate(VersionScrollerData data);

    public Text nameText;
    public Text commentText;
    private VersionScrollerData vdata;

    public VersionButtonDelegate clicked;

    /// <summary>
    /// The string-only overloads change the text but not vdata, so a later click sends the last
    /// bound record, or null.
    /// </summary>
    public void SetData(string name)
    {
        nameText.text = name;
    }

    public void SetData(string name, string comment)
    {
        nameText.text = name;
        commentText.text = comment;
    }

    public void SetData(VersionScrollerData data)
    {
        vdata = data;
        nameText.text = data.name;
        commentText.text = data.comment;
    }

    public void OnClicked()
    {
        if (clicked != null)
        {
            clicked(vdata);
        }
    }
}
