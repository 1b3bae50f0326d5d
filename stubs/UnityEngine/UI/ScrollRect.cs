// Stand-in for Unity's UI: ScrollRect keeps its content's position; a drag moves the content.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public enum MovementType { Unrestricted, Elastic, Clamped }

		public class ScrollRectEvent : UnityEvent<Vector2> { }

		[SerializeField] RectTransform m_Content, m_Viewport;
		[SerializeField] bool m_Horizontal = true, m_Vertical = true;
		[SerializeField] MovementType m_MovementType = MovementType.Elastic;
		[SerializeField] float m_Elasticity = 0.1f;
		[SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

		// Without wired ones, the usual "Viewport/Content" children are found or made.
		public virtual RectTransform content
		{
			get
			{
				if (m_Content == null)
				{
					Transform t = viewport.Find("Content");
					if (t == null)
					{
						t = new GameObject("Content").transform;
						t.SetParent(viewport, false);
					}
					m_Content = (RectTransform)t;
				}
				return m_Content;
			}
			set { m_Content = value; }
		}

		public virtual RectTransform viewport
		{
			get
			{
				if (m_Viewport == null)
				{
					Transform t = transform.Find("Viewport");
					if (t == null)
					{
						t = new GameObject("Viewport").transform;
						t.SetParent(transform, false);
					}
					m_Viewport = (RectTransform)t;
				}
				return m_Viewport;
			}
			set { m_Viewport = value; }
		}

		public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }

		public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }

		public MovementType movementType { get { return m_MovementType; } set { m_MovementType = value; } }

		public float elasticity { get { return m_Elasticity; } set { m_Elasticity = value; } }

		public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		float HiddenHeight { get { return content.rect.height - viewport.rect.height; } }

		// 1 shows the top of the content, 0 its bottom.
		public virtual float verticalNormalizedPosition
		{
			get
			{
				float hidden = HiddenHeight;
				if (hidden <= 0) return content.anchoredPosition.y > 0 ? 0 : 1;
				return 1 - content.anchoredPosition.y / hidden;
			}
			set
			{
				Vector2 p = content.anchoredPosition;
				p.y = (1 - value) * System.Math.Max(0, HiddenHeight);
				content.anchoredPosition = p;
				m_OnValueChanged.Invoke(new Vector2(0, value));
			}
		}

		public virtual void OnBeginDrag(PointerEventData eventData) { }

		/// <summary>
		/// Adds the raw delta with no clamping or elastic pull and reports an x of 0. Unity instead
		/// honours movementType and reports both normalized axes.
		/// </summary>
		public virtual void OnDrag(PointerEventData eventData)
		{
			Vector2 p = content.anchoredPosition, d = eventData.delta;
			if (m_Horizontal) p.x += d.x;
			if (m_Vertical) p.y += d.y;
			content.anchoredPosition = p;
			m_OnValueChanged.Invoke(new Vector2(0, verticalNormalizedPosition));
		}

		public virtual void OnEndDrag(PointerEventData eventData) { }
	}
}
