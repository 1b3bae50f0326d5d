/*
 * Drives a guide overlay that highlights one UI control and passes clicks only to it.
 * SetCtrGameObject picks the control and sends its screen rectangle to the overlay material.
 * Update re-reads that rectangle each frame in case the control moves. When the left button is
 * released inside the rectangle, Update forwards a submit or click to the control and advances the
 * NewPlayerGuide task. OnShow and OnClose toggle visibility, and OnFinsh ends the guide task.
 */
using AppLogic.MainScene.NewPlayerGuide;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class WndMask : MonoBehaviour
{
    Material mMaterial;
    string ctrFunction = "";
    private bool bListCtrl = true;
    /// <summary>
    /// A shared scratch buffer for GetWorldCorners, reused by every instance on each call.
    /// </summary>
    static public Vector3[] fourCornersArray = new Vector3[4];
    /// <summary>
    /// The screen-space rectangle, packed as (minX, minY, maxX, maxY), which also serves as the
    /// click hit test.
    /// </summary>
    Vector4 clipRect;
    GameObject curCtrl;
    GameObject parentDlg;
    void Awake()
    {
        mMaterial = transform.GetComponent<Image>().material;
    }

    public void OnShow()
    {
        if(!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        
    }

    public void SetParentDlg(GameObject dlg, string functionName)
    {
        parentDlg = dlg;
        ctrFunction = functionName;
    }

    public void SetCtrGameObject(GameObject curCtrl, bool bListCtr = false) 
    {
        this.curCtrl = curCtrl;

        this.bListCtrl = bListCtr;
        // In list mode the rectangle is zeroed and Update stops following the control.
        if (this.bListCtrl)
        {
            SetRect(0, 0, 0, 0);
            return;
        }

        (this.curCtrl.transform as RectTransform).GetWorldCorners(fourCornersArray);

        // Corner 0 is bottom-left and corner 2 is top-right. A null camera maps world positions
        // straight to screen pixels, as for an overlay canvas.
        Vector2 l2WorldPosition = RectTransformUtility.WorldToScreenPoint(null, fourCornersArray[0]);
        Vector2 R2WorldPosition = RectTransformUtility.WorldToScreenPoint(null, fourCornersArray[2]);

        SetRect(l2WorldPosition.x, l2WorldPosition.y, R2WorldPosition.x, R2WorldPosition.y);
    }

    private void SetRect(float lef, float top, float right, float bottom)
    {
        clipRect = new Vector4(lef, top, right, bottom);
        mMaterial.SetVector("_MaskCull", new Vector4(lef, top, right, bottom));
        mMaterial.SetFloat("_bNeedSet", 1);

        RectTransform mRect = transform as RectTransform;
        Vector2 p = new Vector2(lef + (right - lef) / 2, top);
        Vector2 screenPoint;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(mRect, p, null, out screenPoint);
    }

    void Update()
    {
        if (!bListCtrl)
        {
            (curCtrl.transform as RectTransform).GetWorldCorners(fourCornersArray);

            Vector2 p1WorldPosition = RectTransformUtility.WorldToScreenPoint(null, fourCornersArray[0]);
            Vector2 p3WorldPosition = RectTransformUtility.WorldToScreenPoint(null, fourCornersArray[2]);
            Vector4 clipRect_ = new Vector4(p1WorldPosition.x, p1WorldPosition.y, p3WorldPosition.x, p3WorldPosition.y);

            // The material is updated only when the rectangle has actually changed.
            if (clipRect_ != clipRect)
            {
                SetRect(p1WorldPosition.x, p1WorldPosition.y, p3WorldPosition.x, p3WorldPosition.y);
            }
        }

        
        if (Input.GetMouseButtonUp(0))
        {
            Vector2 mousePos = Input.mousePosition;
            // The bounds are inclusive, so a release exactly on the edge counts as inside.
            if (mousePos.x >= clipRect.x && mousePos.y >= clipRect.y
                && mousePos.x <= clipRect.z && mousePos.y <= clipRect.w
                && curCtrl != null)
            {
                bool bSubmit = false;
                // 如果是按钮, 执行Submit事件
                Button onclickBtn = curCtrl.GetComponent<Button>();
                if (onclickBtn != null && onclickBtn.onClick != null)
                {
                    bSubmit = true;
                    // A Button's submit handler invokes its onClick, so a button gets one submit
                    // in place of the synthetic pointer sequence that other controls receive.
                    ExecuteEvents.Execute<ISubmitHandler>(curCtrl, new PointerEventData(EventSystem.current), ExecuteEvents.submitHandler);
                }

                if (!bSubmit)
                {
                    ExecuteEvents.Execute<IPointerDownHandler>(curCtrl, new PointerEventData(EventSystem.current), ExecuteEvents.pointerDownHandler);
                    ExecuteEvents.Execute<IPointerUpHandler>(curCtrl, new PointerEventData(EventSystem.current), ExecuteEvents.pointerUpHandler);
                    ExecuteEvents.Execute<IPointerClickHandler>(curCtrl, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
                }


                NewPlayerGuide.Instance.ContinueGuideTask();
            }
        }
    }

    public void OnFinsh()
    {
        NewPlayerGuide.Instance.EndGuideTask();
    }

    public void OnClose()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
        
    }
}
