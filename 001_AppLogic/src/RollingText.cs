/*
 * Scrolls a line of text left inside its container when the text is wider than the container.
 * LateUpdate drives a repeating cycle: a 5-second hold, a scroll to the end at 50 units per
 * second, a 5-second pause, then a jump back to the start. HasFinished reports that a cycle has
 * ended, and SetData replaces the text and restarts the cycle.
 */
using UnityEngine;
using UnityEngine.UI;

public class RollingText : MonoBehaviour
{
	private float fDeltaTime = 5f;
	public RectTransform selfRectTransform;
	public RectTransform textRectTransform;
	public Text showtext;
	private NdTextRich richText;
	private float fTime ;
	private float fStartRollTime;

	private bool isNeedReset;
	public bool HasFinished{
		get{
			return isNeedReset;
		}
	}

	void Awake(){
		richText = showtext as NdTextRich;
	}

	void Start(){
	}

	public void LateUpdate(){
		if(fStartRollTime < fDeltaTime){
			fStartRollTime +=  Time.deltaTime;
			return;
		}
		if(!IsNeedRoll()){
			if(fTime >= fDeltaTime){
				// Text that fits never moves. After the two holds, HasFinished stays true until
				// SetData or Reset is called.
				isNeedReset = true;
			}else{
				fTime += Time.deltaTime;
			}
			return;
		}
		if(isNeedReset){
			// In the scrolling case, HasFinished is true for only one frame, because this reset
			// restarts the hold.
			Reset();
		}else{
			if(CheckIsRolledToEnd()){
				fTime += Time.deltaTime;
				if(fTime >= fDeltaTime){
					isNeedReset = true;
				}
			}else{
				textRectTransform.anchoredPosition = new Vector2(textRectTransform.anchoredPosition.x - Time.deltaTime*50f, textRectTransform.anchoredPosition.y);
			}
		}
	}

	public void Reset(){
		textRectTransform.anchoredPosition = new Vector2( 0f, textRectTransform.anchoredPosition.y );
		isNeedReset = false;
		fTime = 0f;
		fStartRollTime = 0f;
	}

	public void SetData(string text){
		showtext.text = text;
		Reset();
	}

	private bool CheckIsRolledToEnd(){
		// For text 300 wide in a box 200 wide, the end is x ≤ -100, which is reached after 2
		// seconds at 50 units per second.
		return textRectTransform.anchoredPosition.x <= -Mathf.Abs(textRectTransform.rect.width - selfRectTransform.rect.width);
	}

	private bool IsNeedRoll(){
		return textRectTransform.rect.width > selfRectTransform.rect.width;
	}
}
