/*
 * Detects horizontal swipes from two sources: public begin, drag and end handlers that take
 * PointerEventData deltas, and Update polling of mouse and first-touch positions. Both accept a
 * gesture only if its horizontal travel exceeds deltaDistance, its vertical drift stays within a
 * limit and it does not run past deltaTime seconds while moving, then report the direction through
 * onSwipeFinish, with true meaning rightward. Polling also lets a press or touch end inside an
 * active exceptAreas rectangle cancel the gesture.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace MyGUI.GUICtrl
{
	/// <summary>
	/// 功能：水平方向滑动操作检测
	/// </summary>
	[AddComponentMenu("MyGUI/GUICtrl/HorizontalSwipeEventDetector")]
	public class HorizontalSwipeEventDetector : MonoBehaviour
	{
		//检测到横向拖露值多大判定为横向手势
		public float deltaDistance = 100.0f;

		//设定允许的非法纵向阈值 在此范围内纵向拖动
		//不影响横向手势的成立
		public float deltaVerticalInvalidDistance = 20.0f;

		/// <summary>
		/// 横向滑动允许的最大时间
		/// </summary>
		public float deltaTime = 2.0f;  

		private float fBeginTime;
		private float fEndTime;

		private float fDistanceMoved;
		private float fVerticalDistMoved;
		private bool isEventValid;
		private bool isDrag;
		public delegate void OnSwipeDirectionDelegate(bool isRightDirection);
			/// <summary>
		/// onSwipeFinish.IsRightDir 为true时 横向手指滑动方向向右
		/// </summary>
		public OnSwipeDirectionDelegate onSwipeFinish;

		public RectTransform[] exceptAreas;
		
		private Vector2 vecStart;

		private Vector2 vecEnd;


		public void OnDrag(PointerEventData eventData)
		{
			fEndTime = Time.realtimeSinceStartup;
			if (isEventValid)
			{
				// Limits are checked before adding this event's delta, so the event that pushes
				// the drift past the limit is still counted and the gesture is dropped on the next
				// one.
				if ((fEndTime - fBeginTime) > deltaTime || Mathf.Abs( fVerticalDistMoved) > deltaVerticalInvalidDistance)
				{
					isEventValid = false;
					return;
				}

				fDistanceMoved += eventData.delta.x;
				fVerticalDistMoved += eventData.delta.y;
			}
		}

		public void OnBeginDrag(PointerEventData eventData)
		{		
			fBeginTime = Time.realtimeSinceStartup;
			fDistanceMoved = 0.0f;
			fVerticalDistMoved = 0.0f;
			isEventValid = true;
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			if (isEventValid)
			{
				// Example: with deltaDistance 100, a total of -150 reports false (leftward);
				// exactly 100 reports nothing.
				if (Mathf.Abs(fDistanceMoved) > deltaDistance)
				{
					if (onSwipeFinish != null)
					{
						if (fDistanceMoved >= 0.0f)
						{
							onSwipeFinish(true);
						}
						else
						{
							onSwipeFinish(false);
						}
					}
				}
			}	
		}
		

		void Update()
		{
			// Without exception areas Update does nothing, so the polling path runs only when at
			// least one area is set.
			if (exceptAreas == null || exceptAreas.Length == 0)
			{
				return;
			}

			for(int i = 0; i < exceptAreas.Length; ++i)
			{
				// When the mouse is not pressed this frame, an exception area is checked only on a
				// touch ending. A press or release inside any active exception area cancels the
				// pending swipe.
				if (!Input.GetMouseButtonDown(0))
				{
					if (Input.touchCount <= 0)
					{
						continue;
					}
					if (Input.GetTouch(0).phase != TouchPhase.Ended || (!exceptAreas[i].gameObject.activeInHierarchy && !exceptAreas[i].gameObject.activeInHierarchy))
					{
						continue;						
					}
				}
				
				if (exceptAreas[i].gameObject.activeInHierarchy && RectTransformUtility.RectangleContainsScreenPoint(exceptAreas[i], Input.mousePosition))
				{
					isDrag = false;
					isEventValid = false;
					return;
				}
			}

			if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
			{
				isDrag = true;
				// Screen-pixel positions, so deltaDistance is compared in pixels on this path.
				vecStart = Input.mousePosition;
				fBeginTime = Time.realtimeSinceStartup;
				fDistanceMoved = 0.0f;
				fVerticalDistMoved = 0.0f;
				isEventValid = true;
			}
			else if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
			{
				isDrag = false;
				
				// Uses the distance computed at the end of the previous frame, since the per-frame
				// update below runs after this check.
				if (isEventValid)
				{					
					if (Mathf.Abs(fDistanceMoved) > deltaDistance)
					{
						if (onSwipeFinish != null)
						{
							if (fDistanceMoved >= 0.0f)
							{
								onSwipeFinish(true);
							}
							else
							{
								onSwipeFinish(false);
							}
						}
					}
				}				
			}
			
			if (isEventValid)
			{
				if (isDrag)
				{
					vecEnd = Input.mousePosition;
					fEndTime = Time.realtimeSinceStartup;
					
					if (isEventValid)
					{
						// Here the vertical limit is a fixed 15 pixels rather than
						// deltaVerticalInvalidDistance.
						if ((fEndTime - fBeginTime) > deltaTime || Mathf.Abs(fVerticalDistMoved) > 15.0f)
						{
							isEventValid = false;
							return;
						}
						
						// Horizontal and vertical distances are both the total since press.
						fDistanceMoved = vecEnd.x - vecStart.x;
						fVerticalDistMoved = vecEnd.y - vecStart.y;
					}
				}
			}		
			
		}

		


	}
}
