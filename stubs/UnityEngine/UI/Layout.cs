// Stand-in for Unity's UI: layout components hold their settings; nothing is laid out.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class LayoutGroup : UIBehaviour
	{
		[SerializeField] RectOffset m_Padding = new RectOffset();

		public RectOffset padding { get { return m_Padding; } }

		// The padding plus the children's preferred heights, as a vertical group would stack them.
		public virtual float preferredHeight
		{
			get
			{
				float h = m_Padding.top + m_Padding.bottom;
				foreach (Transform child in transform)
				{
					if (!child.gameObject.activeSelf) continue;
					var e = child.gameObject.GetComponent<LayoutElement>();
					var t = child.gameObject.GetComponent<Text>();
					h += e != null && e.preferredHeight >= 0 ? e.preferredHeight : t != null ? t.preferredHeight : ((RectTransform)child).rect.height;
				}
				return h;
			}
		}
	}

	public class GridLayoutGroup : LayoutGroup
	{
		[SerializeField] Vector2 m_CellSize = new Vector2(100, 100);
		[SerializeField] Vector2 m_Spacing;
		[SerializeField] int m_ConstraintCount = 2;

		public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }

		public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }

		public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = value; } }
	}

	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup { }

	public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

	public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

	public class LayoutElement : UIBehaviour
	{
		[SerializeField] float m_PreferredWidth = -1, m_PreferredHeight = -1;

		public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }

		public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
	}

	public static class LayoutRebuilder
	{
		/// <summary>
		/// Does nothing in this stub, unlike Unity, which recalculates and applies the layout under
		/// the root at once.
		/// </summary>
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
	}

	public static class DefaultControls
	{
		public struct Resources { }

		public static GameObject CreateImage(Resources resources)
		{
			var go = new GameObject("Image");
			go.AddComponent<Image>();
			return go;
		}
	}
}
