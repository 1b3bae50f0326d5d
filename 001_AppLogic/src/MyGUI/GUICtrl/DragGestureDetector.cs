/*
 * Polls mouse and first-touch input each frame to report drags and quick swipes in rootRT's
 * coordinate space. A press inside dragEventArea starts tracking and fires onDragBegin; while
 * held, movement is not forwarded until horizontal travel passes a threshold, after which
 * onDragging receives per-frame deltas. On release a short, long-enough horizontal motion fires
 * onSwipe, and onDragFinish follows whenever a drag was active. Positions pass through
 * Camera.main's viewport, so a main camera and rootRT must be set.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace MyGUI.GUICtrl
{
	/// <summary>
	/// 功能：滑动操作事件检测
	/// </summary>
	[AddComponentMenu("MyGUI/GUICtrl/DragGestureDetector")]
	public class DragGestureDetector : MonoBehaviour
	{
		public delegate void OnDraggingDele(Vector2 delta);

		public delegate void OnDragFinish();

		public delegate void OnSwipeDele(float dist);

		public delegate void OnDragBegin();

		public OnDraggingDele onDragging;
		public OnDragFinish onDragFinish;
		public OnDragBegin onDragBegin;
		public RectTransform dragEventArea;

		private Vector2 vecStart;
		private Vector2 fingerStartPos = Vector2.zero;
		private Vector2 vecEnd;

		public bool canOperate = true;

		/// <summary>
		/// 触发事件的最小滑动距离
		/// </summary>
		private float minSwipeDist = 50.0f;

		/// <summary>
		/// 最大滑动时间 要比较快的的滑动才算数
		/// </summary>
		private float maxSwipeTime = 0.28f;
		private float fingerStartTime = 0;
		private bool isDrag;

		private bool bCanDrag;
		private bool bHadJudge;
		private bool isSwipe = false;
		private Vector2 vecLastDelta;

		void OnEnable()
		{
		    isDrag = false;
			isSwipe = false;
			// The swipe distance is 5% of the screen width in pixels; it is rescaled to rootRT
			// units at release time.
			minSwipeDist = Screen.width * 0.05f; 
		}

		#region  横竖拖拽处理

		public RectTransform rootRT;

		void Update()
		{
			if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
			{
				if (!canOperate)
				{
					return;
				}
				if(!RectTransformUtility.RectangleContainsScreenPoint(dragEventArea, Input.mousePosition))
				{
					//鼠标没有按下在拖拽区域内,直接返回,防止UI底层出发拖拽
					return;
				}

				//屏幕坐标换算为根节点大小下的坐标
				Vector3 vecNomal = Camera.main.ScreenToViewportPoint (Input.mousePosition);
				// Example: a viewport point (0.5, 0.25) on a 1080x1920 root becomes (540, 480).
				Vector2 vecScale = new Vector2(vecNomal.x * rootRT.rect.size.x, vecNomal.y * rootRT.rect.size.y);

                isSwipe = true;
                fingerStartTime = Time.time;
                fingerStartPos = vecScale;

				isDrag = true;
				bCanDrag = false;
				bHadJudge = false;
                vecStart = vecScale;
                vecEnd = vecScale;
                // Starting the last position at the press point makes the first onDragging delta
                // include all motion made before the horizontal lock.
                vecLastDelta = vecStart;
				if (onDragBegin != null)
				{
					onDragBegin();
				}
			}
			else if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)))
			{
				//屏幕坐标换算为根节点大小下的坐标
				Vector3 vecNomal = Camera.main.ScreenToViewportPoint (Input.mousePosition);
				Vector2 vecScale = new Vector2(vecNomal.x * rootRT.rect.size.x, vecNomal.y * rootRT.rect.size.y);

				float fingerUpTime = Time.time;
				float duration = fingerUpTime - fingerStartTime;

                Vector2 fingerUpPos = vecScale;
				float distance = (fingerUpPos - fingerStartPos).magnitude;
				
				// A swipe must be shorter than maxSwipeTime and longer than minSwipeDist (pixels,
				// scaled here to rootRT units). Only horizontal swipes invoke onSwipe, with a sign of ±1.
				if (isSwipe && duration < maxSwipeTime && distance > minSwipeDist * rootRT.rect.size.x / Screen.width)
				{
                    Vector2 dist = fingerUpPos - fingerStartPos;
					Vector2 dir = Vector2.zero;
					// Ties in absolute distance count as vertical.
					if(Mathf.Abs(dist.x) > Mathf.Abs(dist.y))
					{
						dir = Vector2.right * Mathf.Sign(dist.x);
					}
					else
					{
						dir = Vector2.up * Mathf.Sign(dist.y);
					}
					if( Math.Abs(dir.x) > 0)
					{
						if(onSwipe !=  null)
						{
							onSwipe(dir.x);
						}

					}
					if( Math.Abs(dir.y) > 0)
					{
						isSwipe = false;	
					}
				}


				if (onDragFinish != null && isDrag)
				{
					onDragFinish();
				}
				isDrag = false;
			}
			else if (isDrag == true)
			{
				//垂直		
				if (bCanDrag == false)
				{
					//屏幕坐标换算为根节点大小下的坐标
					Vector3 vecNomal = Camera.main.ScreenToViewportPoint (Input.mousePosition);
					Vector2 vecScale = new Vector2(vecNomal.x * rootRT.rect.size.x, vecNomal.y * rootRT.rect.size.y);
					//横判断垂直容许snap一定屏幕比例后固定水平移动 限制到大于一定比例时肯定为水平移动
					if (!bHadJudge)  	if (Mathf.Abs(vecScale.y - vecStart.y) > rootRT.rect.size.y/70)
					{
						bCanDrag = false;
						bHadJudge = true;

					}
					if (Mathf.Abs(vecScale.x - vecStart.x) > rootRT.rect.size.x/50)
					{
						bCanDrag = true;
						bHadJudge = false;
					}
				}				 
				if (bCanDrag == true)
				{
					//屏幕坐标换算为根节点大小下的坐标
					Vector3 vecNomal = Camera.main.ScreenToViewportPoint (Input.mousePosition);
					Vector2 vecScale = new Vector2(vecNomal.x * rootRT.rect.size.x, vecNomal.y * rootRT.rect.size.y);

                    vecEnd = vecScale;
					
					if (onDragging != null)						
					{  
						// Delta since the previous frame, not since the press; vecLastDelta holds
						// the previous position.
						Vector2 delta = (vecEnd - vecLastDelta);
						onDragging(delta);           
					}

					vecLastDelta = vecEnd;
					return;					
				}
			}else{
				// With no press, release or drag in progress, a pending swipe is cancelled.
				isSwipe = false;
			}
		}


		public OnSwipeDele onSwipe;

		#endregion


	}
}
